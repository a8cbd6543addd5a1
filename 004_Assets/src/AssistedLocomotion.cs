using UnityEngine;

/// <summary>
/// Leads an actor to a destination.
/// </summary>
public class AssistedLocomotion
{
    /// <summary>
    /// World position the actor is led towards.
    /// </summary>
    public Vector3 Destination { get; set; }
}
