using Assets.Scripts.UI.Ingame.Behaviours;
using Assets.Scripts.UI.Ingame.Implementation;

namespace Assets.Scripts.UI.Ingame
{
    /// <summary>Hands the tutorial ids of the in-game widgets to the tutorial manager of the in-game UI.</summary>
    public static class TutorialHandler
    {
        /// <summary>The tutorial manager of the in-game UI, once it is made.</summary>
        public static UITutorialManager Manager { get; set; }

        public static void RegisterTutorialId(UITutorialId _id)
        {
            if (Manager != null)
            {
                Manager.RegisterId(_id);
            }
        }
    }
}
