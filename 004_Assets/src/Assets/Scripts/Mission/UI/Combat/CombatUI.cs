/*
 * Implements the combat layer of the mission UI as a MonoBehaviour that reports itself as the
 * Combat subsystem through IUISubSystemLayout. It keeps a list of active annotations, a list of
 * ParticipantHandler objects, a participant count and a list of combo counter game objects. It
 * also exposes one static Instance that only this class can set. Layout arrives through
 * BorderOffset and ScreenAnchor, and game events arrive through the player-state and combat event
 * handlers.
 */
using Assets.Scripts.Mission.HUD;
using Assets.Scripts.Mission.Logic;
using Assets.Scripts.Mission.Logic.Combat;
using Assets.Scripts.Mission.UI.LogicInterface;
using AcierProtocol;
using UnityEngine;
using Color = UnityEngine.Color;
using SharedBaseLib.Core;

namespace Assets.Scripts.Mission.UI.Combat
{
    public class CombatUI : MonoBehaviour, IUISubSystemLayout
    {
        private readonly BBList<ICombatAnnotation> m_ActiveAnnotations;
        private readonly BBList<ParticipantHandler> m_ParticipantHandlers;

        private int m_ParticipantsInFight;

        private readonly BBList<GameObject> m_ComboCounter;

        private bool m_wasHidden;

        public static CombatUI Instance { get; private set; }

        private bool IsInCombat { get; set; }

        public bool IsActive { get; private set; }

        /// <summary>
        /// Write-only: moves two named children in from the edge. An offset of (20, 10) puts the
        /// bottom-right text at local (-20, -10, 0) and the center-top text at (0, -10, 0). The
        /// two-argument Vector3 constructor also resets local z to 0. A child that is not found is
        /// skipped, because a missing Transform tests false.
        /// </summary>
        public Vector2 BorderOffset
        { 
            set 
            { 
                var bottomRight = this.transform.FindChild("Text_PositionBottomRight"); 
                if (bottomRight) 
                    bottomRight.localPosition = new Vector3(-value.x, -value.y);

                var centerTop = this.transform.FindChild("Text_PositionCenterTop");
                if (centerTop)
                    centerTop.localPosition = new Vector3(0.0f, -value.y);
            }
        }
        public ScreenAnchor ScreenAnchor { get; set; }

        public EUISubSystem SubSystem { get { return EUISubSystem.Combat; } }

        public void UpdateFrame(float _deltaTime)
        {
        }

        public void OnMissionLoad()
        {
        }

        public void OnMissionLoaded()
        {
        }
		
        public void OnMissionUnload()
        {
        }
		
        public void OnMissionUnloaded()
        {
        }

        public void OnMissionOutroStarted()
        {
        }

        public void OnSceneLoaded()
        {
        }

        public void OnSceneUnload()
        {
        }

        public void OnCameraCreated()
        {
        }

        public void OnSharedUILoaded()
        {
        }

        public void OnUIAlignmentChanged(bool _isRightHanded)
        {
        }

        public void SetVisible(bool _value)
        {
        }

        public void OnMissionEnded()
        {
        } 

        private void OnPlayerStateChange(PlayerStateChangeEvent _event)
        {
        }

        private void OnCombatUiEvent(CombatUiEvent _event)
        {
        }

        #region Combo Counter

        /// <summary>
        /// ADjusts the Number of Combo tokens by given amount
        /// </summary>
        private void AdjustComboCounterAmount(int _amount)
        {
        }

        private void SetComboTokensActive(bool _value)
        {
        }

        private void UpdateComboTokens()
        {
        }

        #endregion

        public CombatUI()
        {
        }

        /// <summary>
        /// Unity also calls a MonoBehaviour method named Reset in the editor when the component is
        /// added or reset from the inspector, so this runs then as well as whenever the class calls
        /// it.
        /// </summary>
        private void Reset()
        {
        }

        #region Annotation Handling

        private void AddAnnotation(ICombatAnnotation _annotation)
        {
        }

        private void OnAnnotationRelease(ICombatAnnotation _o)
        {
        }

        #endregion
    }
}
