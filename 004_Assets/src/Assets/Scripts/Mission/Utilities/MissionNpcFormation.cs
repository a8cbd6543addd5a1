using SharedDataLib.Mission;

namespace Assets.Scripts.Mission.Utilities
{
    /// <summary>
    /// A formation of NPCs of the mission (a patrol's members and route), with its formation data
    /// </summary>
    public class MissionNpcFormation : MissionBase<MissionNpcFormationData>
    {
        public MissionNpcFormationData Data
        {
            get { return GetData(); }
        }
    }
}
