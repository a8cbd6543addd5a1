/// <summary>
/// The map the mission plays on: the navigation mesh the characters are placed on.
/// </summary>
public class WorkingMapManager
{
    /// <summary>
    /// Created with the class, so Instance is never null.
    /// </summary>
    private static readonly WorkingMapManager s_instance = new WorkingMapManager();

    /// <summary>
    /// The same mesh object for the manager's whole life; only its contents can change.
    /// </summary>
    private readonly PlacementNavMesh m_characterPlacementNavMesh = new PlacementNavMesh();

    public static WorkingMapManager Instance
    {
        get { return s_instance; }
    }

    /// <summary>
    /// Where characters can stand.
    /// </summary>
    public PlacementNavMesh CharacterPlacementNavMesh
    {
        get { return m_characterPlacementNavMesh; }
    }
}
