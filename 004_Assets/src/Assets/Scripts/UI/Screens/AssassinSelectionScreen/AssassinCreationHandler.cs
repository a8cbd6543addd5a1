using System.Collections.Generic;
using AcierProtocol;
using static Assets.Scripts.Mission.Logic.Stats.StatTypes;
using Assets.Scripts.UI.Behaviours;
using Assets.Scripts.UI.Localization;
using Assets.Scripts.UI.Screens.AssassinInventoryScreen;
using Assets.Scripts.UI.Utils;
using UnityEngine;
using Avatar = AcierProtocol.Assassin;

namespace Assets.Scripts.UI.Screens.AssassinSelectionScreen
{
    public class AssassinCreationHandler : MonoBehaviour
    {
        [SerializeField] private UIButton berserkButton;
        [SerializeField] private UIButton shadowBladeButton;
        [SerializeField] private UIButton thiefButton;
        [SerializeField] private UIButton tricksterButton;

        private void Awake()
        { }

        public void EnableHandler(bool _enable) {}

        public void HideHandler(bool _hide) {}
    }

    public class AssassinDetailsHandler : MonoBehaviour
    {
        [SerializeField] private UIButton skillTreeButton;
        [SerializeField] private UIButton inventoryButton;
        [SerializeField] private UIButton statisticsButton;

        private void Awake() {}

        public void EnableHandler(bool _enable) {}

        public void HideHandler(bool _hide) {}
    }

    public class AssassinSelectionDetails : MonoBehaviour
    {
        [HideInInspector] public List<EventDelegate> onSelectionChange = new List<EventDelegate>();
        [SerializeField] private GameObject ActivateSkillWheelBtn;
        [SerializeField] private AssassinCreationHandler AssassinCreation;
        [SerializeField] private AssassinDetailsHandler AssassinDetails;
        [SerializeField] private UIInteractiveAssassinContainer AssassinContainer;
        [SerializeField] private AssassinInfohandler m_AssassinInfoHandler;

        private Assets.Scripts.UI.ScreenManager.UIScreen m_screen;

        private void Awake()
        { }

        private void OnDisable()
        { }

        private void OnDestroy()
        { }

        private void DisableScreen()
        { }

        private void SetupScreen()
        { }

        private void UpdatePanels()
        { }

        private void EnableEventHandlers()
        { }

        private void DisableEventHandlers()
        { }

        private void OnSelectionChange()
        { }

        private void OnScreenActivate()
        { }

        private void OnScreenDeactivate()
        { }
    }
}
