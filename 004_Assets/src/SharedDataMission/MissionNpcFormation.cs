using SharedDataLib.Mission;

/// <summary>
/// A formation of NPCs in the mission tree, which a patrol follows.
/// </summary>
public class MissionNpcFormation : MissionBase<MissionNpcFormationData>
{
}
