// Stand-in for NGUI's UIAtlas: the sprite sheet a UISprite names its sprite in; no texture is read.
using UnityEngine;

/// <summary>
/// Holds no sprites here; NGUI's atlas lists its sprites and material.
/// </summary>
public class UIAtlas : MonoBehaviour
{
}
