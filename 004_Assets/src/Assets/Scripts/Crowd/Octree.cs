namespace Assets.Scripts.Crowd
{
    /// <summary>
    /// Spatial index of the crowd's nodes and stations.
    /// </summary>
    public class Octree<T>
    {
    }
}
