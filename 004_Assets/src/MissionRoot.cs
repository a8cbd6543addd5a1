using SharedDataLib.Mission;

/// <summary>
/// The root node of a mission tree: it holds the mission header (name, scene, type, crowd).
/// </summary>
public class MissionRoot : MissionBase<MissionRootData>
{
}
