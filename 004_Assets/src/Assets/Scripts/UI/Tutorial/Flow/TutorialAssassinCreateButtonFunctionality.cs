/*
 * Completes the assassin-creation step when creating an assassin succeeds, or when it fails and
 * the profile holds no assassin with a class.
 */
using System;
using System.Linq;
using AcierProtocol;
using Assets.Scripts.UI.Interfaces;
using Assets.Scripts.UI.Screens.AssassinNamingScreen;
using Assets.Scripts.UI.Utils;
using UnityEngine;
using Assets.Scripts.UI.Providers;

namespace Assets.Scripts.UI.Tutorial.Flow
{
    public class TutorialAssassinCreateButtonFunctionality : TutorialFlowBase
    {
        public override STutorialFlowId Index
        {
            get { return new STutorialFlowId(AcierProtocol.ETutorialFirstContactStep.TutFcAssassinCreation); }
        }

        public override bool ConditionAllowShow()
        {
            return IsFirstContactStep(AcierProtocol.ETutorialFirstContactStep.TutFcAssassinCreation);
        }

        #region Serialized Data

        [SerializeField]
        private UICreateAssassinDetails m_assassinDetails;

        #endregion Serialized Data

        protected override void Awake()
        {
            base.Awake();
            if (m_assassinDetails == null)
            {
                // Adds a new details component when none is assigned, so the subscriptions below
                // never hit null.
                m_assassinDetails = gameObject.AddComponent<UICreateAssassinDetails>();
            }
            // These are subscribed in Awake rather than Activate, so create results are heard even
            // before the flow is activated.
            m_assassinDetails.OnAssassinCreateSuccess += OnAssassinCreateSuccess;
            m_assassinDetails.OnAssassinCreateFailed += OnAssassinCreateFailed;
        }

        public override void Activate()
        {
            // Activate only turns on the attached control, and Deactivate leaves it as it is.
            m_assassinDetails.Attached.isEnabled = true;
        }

        public override void Deactivate()
        {
        }

        private void OnAssassinCreateSuccess()
        {
            CompleteFlow();
        }

        private void OnAssassinCreateFailed()
        {
            // Just complete the flow if there is no other option.
            if (DataProvider.Instance.Profile.Assassins.Count(_pair => _pair.Value.AvatarType != Assassin.EClassTypeId.None) == 0)
            {
                // Counts only assassins whose AvatarType is not None. With two None entries the
                // count is 0 and the flow completes; with one real class the count is 1 and the
                // flow stays open.
                CompleteFlow();
            }

        }
    }
}
