using Assets.Scripts.Mission.UI;
using Assets.Scripts.UI.Ingame.Behaviours;

namespace Assets.Scripts.UI.Ingame
{
    /// <summary>
    /// Hands the tutorial's widget ids to the tutorial of the mission's UI.
    /// </summary>
    public static class TutorialHandler
    {
        /// <summary>
        /// The widget's id is known to the tutorial (once the mission's UI has one).
        /// </summary>
        public static void RegisterTutorialId(UITutorialId _id)
        {
            if (UiMain.IsOpen && UiMain.Instance.TutorialManager != null)
            {
                UiMain.Instance.TutorialManager.RegisterId(_id);
            }
        }
    }
}
