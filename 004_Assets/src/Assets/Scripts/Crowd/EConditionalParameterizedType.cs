/*
 * Parameterized crowd conditions: a random chance, or one of four distance checks.
 */
namespace Assets.Scripts.Crowd
{
    public enum EConditionalParameterizedType
    {
        Crowd_RandomChance = 0,
        Crowd_DistanceUntilCorner,
        Crowd_DistanceUntilNavMeshEdge,
        Crowd_DistanceRemaining,
        Crowd_DistanceToClosestNeighbor
    }
}
