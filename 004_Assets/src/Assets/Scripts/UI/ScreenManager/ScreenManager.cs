using System.Collections.Generic;
using UnityEngine;

namespace Assets.Scripts.UI.ScreenManager
{
    /// <summary>
    /// The screen manager as the screens name it, and the sub-screens of a screen (the mail screen's send-mail page...): a named
    /// child of the screen shown is opened over it.
    /// </summary>
    public static class ScreenManager
    {
        private static readonly Dictionary<UIScreen, GameObject> s_nextScreens = new Dictionary<UIScreen, GameObject>();

        /// <summary>The game's screen manager.</summary>
        public static UIScreenManager Instance
        {
            get { return UIScreenManager.Instance; }
        }

        /// <summary>Lays out at once the tables and grids of the screen shown (after its content changed size).</summary>
        public static void RepositionAllRootWidgetsImmediately()
        {
            UIScreen screen = UIScreenManager.Instance.CurrentScreen;
            if (screen == null)
            {
                return;
            }
            foreach (UITable table in screen.GetComponentsInChildren<UITable>())
            {
                table.Reposition();
            }
            foreach (UIGrid grid in screen.GetComponentsInChildren<UIGrid>())
            {
                grid.Reposition();
            }
        }

        /// <summary>Shows the child of this name of the manager's current screen, closing the one shown before; "" closes it.</summary>
        public static void SetNextScreen(UIScreenManager _manager, string _name)
        {
            UIScreen screen = _manager.CurrentScreen;
            if (screen == null)
            {
                return;
            }
            GameObject shown;
            if (s_nextScreens.TryGetValue(screen, out shown) && shown != null)
            {
                shown.SetActive(false);
            }
            s_nextScreens.Remove(screen);
            Transform next = string.IsNullOrEmpty(_name) ? null : screen.transform.Find(_name);
            if (next != null)
            {
                next.gameObject.SetActive(true);
                s_nextScreens[screen] = next.gameObject;
            }
        }
    }
}
