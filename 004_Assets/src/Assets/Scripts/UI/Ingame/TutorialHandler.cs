using Assets.Scripts.UI.Ingame.Behaviours;
using Assets.Scripts.UI.Ingame.Implementation;

namespace Assets.Scripts.UI.Ingame
{
    /// <summary>Hands the tutorial ids of the in-game widgets to the tutorial manager of the in-game UI.</summary>
    public static class TutorialHandler
    {
        private static UITutorialManager s_manager;

        /// <summary>The tutorial manager of the in-game UI; before a mission's UI makes one (in the hub), one without it.</summary>
        public static UITutorialManager Manager
        {
            get { return s_manager ?? new UITutorialManager(null); }
            set { s_manager = value; }
        }

        public static void RegisterTutorialId(UITutorialId _id)
        {
            if (Manager != null)
            {
                Manager.RegisterId(_id);
            }
        }
    }
}
