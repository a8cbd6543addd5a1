using SharedDataLib.Mission;

namespace Assets.Scripts.Mission.Utilities
{
    /// <summary>
    /// A formation of NPCs of the mission (a patrol's members and route), with its formation data
    /// </summary>
    public class MissionNpcFormation : MissionMonoBehaviour
    {
        private bool m_isActive;

        public MissionNpcFormationData Data { get; private set; }

        public override bool IsActive
        {
            get { return m_isActive; }
            protected set { m_isActive = value; }
        }

        public override void OnPostRead(MissionBaseData _nodeData)
        {
            Data = _nodeData as MissionNpcFormationData;
        }

        public override void OnDeserialized()
        {
        }

        public override void OnPreActivate()
        {
        }

        public override void OnActivate()
        {
            IsActive = true;
        }

        public override void OnDeactivate()
        {
            IsActive = false;
        }
    }
}
