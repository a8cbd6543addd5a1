using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.UI;
using Assets.Scripts.UI.Types;

namespace Assets.Scripts.Mission
{
    public partial class MissionManager
    {
        private readonly MissionProgressReport m_mission = new MissionProgressReport();

        /// <summary>
        /// The report of the player's progress in the missions.
        /// </summary>
        public MissionProgressReport Mission
        {
            // One report for the manager's whole life; loading a mission does not reset it.
            get { return m_mission; }
        }

        /// <summary>
        /// The state of the game in the mission: its player.
        /// </summary>
        public class MissionGameState
        {
            /// <summary>
            /// The skills of the mission's player (none while there is no player).
            /// </summary>
            public Assets.Scripts.Mission.Logic.Components.Skills Player
            {
                // Null while there is no player entity.
                get { return LogicMain.PlayerEntity != null ? LogicMain.PlayerEntity.Skills : null; }
            }
        }

        private readonly MissionGameState m_gameState = new MissionGameState();

        public MissionGameState GameState
        {
            get { return m_gameState; }
        }

        /// <summary>
        /// The manager of the mission's entities.
        /// </summary>
        public Assets.Scripts.Mission.Logic.EntityManager EntityManager
        {
            get { return Assets.Scripts.Mission.Logic.EntityManager.Instance; }
        }

        /// <summary>
        /// The mission is set up: its UI (the HUD) opens on it, with the logic's interface.
        /// </summary>
        partial void OnUiMissionLoaded()
        {
            // m_missionType is set by InitMissionSystem, which Update runs a frame before this
            // call.
            MissionInfo.Instance.MissionType = MissionInfo.FromProtocol(m_missionType);
            m_logicInterface = new LogicInterface();
            // The interface is activated before the UI opens with it.
            m_logicInterface.OnActivate();
            UiMain.Instance.Open(m_logicInterface);
        }

        private LogicInterface m_logicInterface;

        /// <summary>
        /// The logic's interface follows the logic's player each frame and hands the UI the events it queued.
        /// </summary>
        public void UpdateLogicInterface()
        {
            // Does nothing between missions, when the interface is null.
            if (m_logicInterface != null)
            {
                m_logicInterface.DoFrameUpdate(UnityEngine.Time.deltaTime);
            }
        }

        /// <summary>
        /// The mission goes: its UI closes.
        /// </summary>
        partial void OnUiMissionUnloaded()
        {
            // This also runs with no UI opened, for example at the first PrepareMissionLoad, so
            // the close depends on the UI being open.
            if (UiMain.IsOpen)
            {
                UiMain.Instance.Close();
            }
            if (m_logicInterface != null)
            {
                // Unregistered only after the UI that used it has closed.
                m_logicInterface.OnUnregistered();
                m_logicInterface = null;
            }
        }
    }
}
