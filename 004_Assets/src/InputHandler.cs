using UnityEngine;

/// <summary>
/// Base of the behaviours that turn the player's touches and clicks into input events.
/// </summary>
public abstract class InputHandler : MonoBehaviour
{
}
