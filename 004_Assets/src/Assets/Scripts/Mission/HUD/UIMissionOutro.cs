/*
 * Plays the mission outro overlay. Its widget is fetched on mission load, not on scene load. When
 * the outro starts, it activates the root animator and chains three clip plays, each started from
 * the previous clip's callback. SetVisible is overridden as a no-op, so only this sequence shows
 * and hides the overlay.
 */
using Assets.Scripts.Mission.UI;
using Assets.Scripts.UI;
using Assets.Scripts.UI.Ingame;
using Assets.Scripts.UI.Ingame.Behaviours;

namespace Assets.Scripts.Mission.HUD
{
    public class UIMissionOutro : UIBase
    {
        #region Fields
        private UIMissionOutroBehaviour m_missionOutroBehaviour;

        public override UIScreenWidgetManager.EUiScreenWidget ScreenWidgetType { get { return UIScreenWidgetManager.EUiScreenWidget.MissionOutro; } }

        public override UIBaseBehaviour Details { get { return m_missionOutroBehaviour; } }
        private AnimationEventListener m_listener;
        #endregion Fields

        #region Public Functions

        /// <summary>
        /// The mission is there: the outro finds its widget.
        /// </summary>
        public override void OnMissionLoaded()
        {
            Init();
        }

        public override void OnMissionUnloaded()
        {
        }

        public override void SetVisible(bool _value)
        {
        }

        public override void OnMissionEnded()
        {
        }
        #region Init
        /// <summary>
        /// The outro's widget: the shared root's mission outro.
        /// </summary>
        public void Init()
        {
            // The previous behaviour, null on the first mission, is passed to GetBehaviour, and
            // its result replaces the field.
            m_missionOutroBehaviour = UIScreenWidgetManager.Instance.GetBehaviour(ScreenWidgetType, m_missionOutroBehaviour);
        }
        #endregion

        #endregion

        public override void OnMissionOutroStarted()
        {
			// Root is activated before the first clip so the mask is visible while it plays.
			m_missionOutroBehaviour.RootAnimator.GetActive(true);

            m_missionOutroBehaviour.controls.introAnimator.Play("OutroMask_B", delegate
            {
                m_missionOutroBehaviour.controls.introAnimator.Play("OutroMask_B", delegate
                {
                    m_missionOutroBehaviour.controls.introAnimator.Play("OutroMask_C", delegate
                    {
                        // Only the third callback deactivates the root, so the overlay stays up
                        // until all three clips have reported completion.
                        m_missionOutroBehaviour.RootAnimator.GetActive(false);
                    });
                });
            });
        }

        private void OnAnimationEvent(string _desc)
        {
        }
    }
}
