using UnityEngine;

/// <summary>
/// Controls an actor of the mission: the game object it moves.
/// </summary>
public partial class ActorController
{
    /// <summary> The actor's game object. </summary>
    public GameObject go;
}
