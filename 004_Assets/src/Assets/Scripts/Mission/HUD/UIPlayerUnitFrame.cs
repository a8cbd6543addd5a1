/*
 * Player unit frame: on mission load it calls Show with the mission's player entity, and it hides
 * when the outro starts. Buff updates, sprite teardown and hiding on end or unload come from
 * UIUnitFrame.
 */
using Assets.Scripts.Mission.Logic;
using Assets.Scripts.Mission.UI;
using Assets.Scripts.UI;
using Assets.Scripts.UI.Ingame.Behaviours;

namespace Assets.Scripts.Mission.HUD
{
    public class UIPlayerUnitFrame : UIUnitFrame<UIPlayerUnitFrameBehaviour>
    {
        public override UIScreenWidgetManager.EUiScreenWidget ScreenWidgetType { get { return UIScreenWidgetManager.EUiScreenWidget.PlayerUnitFrame; } }

		#region Public Functions
        public UIPlayerUnitFrame() { }

        public override void OnMissionLoaded()
        {
            // The player entity must already be set when the mission-loaded hook runs.
            Show(MissionManager.MissionPlayerEntity);
        }
        
        public override void OnMissionOutroStarted()
        {
            // Hide also resets the target and clears the buff and category controls.
            Hide();
        }
        #endregion


        #region UI Update

        public override void UpdateFrame(float _deltaTime)
        {
            UpdateTransformations();
        }
        #endregion

        #region Private Functions
        /// <summary>
        /// On affiche le frame en fonction d'un EntityId
        /// </summary>
        /// <param name="_entityId">_entityId.</param>
        protected override void Show(EntityId _entityId)
        {
        }
        #endregion
    }
}
