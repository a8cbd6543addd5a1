/*
 * Enemy variant of the generic unit frame: it supplies the EnemyUnitFrame widget type and hides
 * the frame when the mission outro starts. Sprite teardown, buff handling and hiding on mission
 * end or unload come from UIUnitFrame.
 */
using Assets.Scripts.Mission.Logic;
using Assets.Scripts.Mission.UI;
using Assets.Scripts.UI;
using Assets.Scripts.UI.Ingame.Behaviours;

namespace Assets.Scripts.Mission.HUD
{
    public class UIEnemyUnitFrame : UIUnitFrame<UIEnemyUnitFrameBehaviour>
    {
        #region Fields
        #endregion Fields

		#region Public Functions
        public UIEnemyUnitFrame() { }

        public override UIScreenWidgetManager.EUiScreenWidget ScreenWidgetType { get { return UIScreenWidgetManager.EUiScreenWidget.EnemyUnitFrame; } }
        
        /// <summary>
        /// On affiche le frame en fonction d'un EntityId
        /// </summary>
        /// <param name="_entityId">_entityId.</param>
        protected override void Show(EntityId _entityId)
        {
        }
        
        #region mission management
        public override void OnMissionLoaded()
        {
        }

        public override void OnMissionOutroStarted()
        {
            // Hide clears the target id, the buff icons and every general category group, as well
            // as the visibility.
            Hide();
        }
        
        public override void OnMissionUnload()
        {
            // The base unload also calls Hide, so the frame is hidden again on unload.
            base.OnMissionUnload();
        }
        #endregion
      
        #endregion
        
        #region Private Functions
        void OnCombatUiEvent(CombatUiEvent _message)
        {
        }
        
        void UpdateHealth(EntityId _entityId)
        {
        }
        #endregion
    }
}
