// Stand-in for Unity 4/5's UnityEngine.NavMesh: the whole world is walkable, paths are straight lines.
namespace UnityEngine
{
    /// <summary>
    /// SamplePosition always hits at the source point, Raycast and FindClosestEdge never hit, area
    /// costs stay 1 whatever is set, and CalculateTriangulation returns an empty triangulation.
    /// </summary>
    public static class NavMesh
    {
        public const int AllAreas = -1;

        public static float avoidancePredictionTime { get; set; } = 2f;
        public static int pathfindingIterationsPerFrame { get; set; } = 100;

        public static bool SamplePosition(Vector3 sourcePosition, out NavMeshHit hit, float maxDistance, int areaMask)
        {
            hit = new NavMeshHit { position = sourcePosition, normal = Vector3.up, distance = 0f, mask = 1, hit = true };
            return true;
        }

        public static bool Raycast(Vector3 sourcePosition, Vector3 targetPosition, out NavMeshHit hit, int areaMask)
        {
            hit = new NavMeshHit { position = targetPosition, normal = Vector3.up, distance = Vector3.Distance(sourcePosition, targetPosition), mask = 1 };
            return false;
        }

        public static bool CalculatePath(Vector3 sourcePosition, Vector3 targetPosition, int areaMask, NavMeshPath path)
        {
            path.m_corners = new[] { sourcePosition, targetPosition };
            path.status = NavMeshPathStatus.PathComplete;
            return true;
        }

        public static bool FindClosestEdge(Vector3 sourcePosition, out NavMeshHit hit, int areaMask)
        {
            hit = new NavMeshHit { position = sourcePosition, normal = Vector3.up, distance = float.PositiveInfinity, mask = 1 };
            return false;
        }

        public static int GetAreaFromName(string areaName)
        {
            return areaName == "Walkable" ? 0 : areaName == "Not Walkable" ? 1 : areaName == "Jump" ? 2 : -1;
        }

        public static int GetNavMeshLayerFromName(string layerName)
        {
            return GetAreaFromName(layerName);
        }

        public static float GetAreaCost(int areaIndex) { return 1f; }
        public static void SetAreaCost(int areaIndex, float cost) { }
        public static NavMeshTriangulation CalculateTriangulation() { return new NavMeshTriangulation(); }
    }
}
