using SharedDataLib.Mission;

/// <summary>
/// The node where the player enters the mission.
/// </summary>
public class MissionPlayerSpawn : MissionBase<MissionPlayerSpawnData>
{
}
