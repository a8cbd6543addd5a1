/*
 * Gives the UI scene's objects through inspector references: the UI root, the placeholders, both
 * UI cameras, the player card, the globe spin manager, the back button, the received-item display,
 * the options button, the on-screen message and the menu bars. UIScreenManager keeps this object
 * as its scene data. At Initialize it scans the object's children for screens, and it also
 * searches them for UIUtilityScreen and in GetUIComponent. It loads prefab screens under this
 * transform and uses the object as its coroutine host.
 */
using Assets.Scripts.UI.NGUIExtensions;
using Assets.Scripts.UI.ScreenManager;
using Assets.Scripts.UI.ScreenManager.SceenPlaceholder;
using UnityEngine;
using Assets.Scripts.UI.EnvironmentBridge;
using Assets.Scripts.UI.Behaviours;
using Assets.Scripts.UI.Ingame.Behaviours;

namespace Assets.Scripts.UI.ScreenManager
{
    /// <summary>
    /// Core UI data provider. This script is responsible to give all needed object informations.
    /// </summary>
    public class UISceneData : MonoBehaviour
    {
        [SerializeField]
        private UIRoot m_mainUIRoot;

        [SerializeField]
        private UIPlaceholders m_uiPlaceholders;

        [SerializeField]
        private Camera m_ui3DCamera;

        [SerializeField]
        private Camera m_mainUICamera;

        [SerializeField]
        private UIPlayerCard m_playerCard;

        [SerializeField]
        private EarthSpinManager m_eartSpinMgr;

        [SerializeField]
        private GenericBackButton m_backButton;

        [SerializeField]
        private UIRecivedItem m_recivedItem;

        [SerializeField]
        private UIWidget m_optionsButton;

        [SerializeField]
        private UIOnScreenMessageBehaviour m_uiOnScreenMessage;

        [SerializeField]
        private UIMenubars m_uiMenuBars;
    }
}
