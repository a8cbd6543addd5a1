using Assets.Scripts.UI.Utils;
using UnityEngine;

namespace Assets.Scripts.UI
{
    /// <summary>
    /// What the menus share: the back button of the screen shown.
    /// </summary>
    public class MenuInfo : BehaviourSingleton<MenuInfo>
    {
        private UIButton m_backButton;

        /// <summary>The back button last registered (the one of the screen shown).</summary>
        public UIButton BackButton
        {
            get { return m_backButton; }
        }

        public void RegisterBackButton(UIButton _button)
        {
            m_backButton = _button;
        }
    }
}
