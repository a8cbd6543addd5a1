namespace Assets.Scripts.Mission.Motion
{
    /// <summary>
    /// The nav mesh areas of the levels; the value is the area index.
    /// </summary>
    public enum NavMeshAreaType
    {
        Walkable = 0,
        NotWalkable = 1,
        Jump = 2,
        Blocked = 3
    }
}
