using UnityEngine;

/// <summary>
/// A navigation mesh that says whether a character can be placed at a point.
/// </summary>
public class PlacementNavMesh
{
    /// <summary>
    /// How far, in metres, from a point the navigation mesh may be for the point to count as on it.
    /// </summary>
    public float HintDistance = 0.5f;

    /// <summary>
    /// True when the hit point is on the walkable navigation mesh.
    /// </summary>
    public bool HintHit(RaycastHit _hit)
    {
        NavMeshHit navMeshHit;
        // Any area counts; a point farther than HintDistance from the mesh returns false.
        return NavMesh.SamplePosition(_hit.point, out navMeshHit, HintDistance, NavMesh.AllAreas);
    }
}
