/*
 * Static helpers for placing a sprite control pixel-exact on screen, from a control definition or
 * from a game object with its mesh size and centre offset.
 */
using Assets.Scripts.UI.Ingame;
using UnityEngine;
using SharedBaseLib;

public class SpriteUtils
{
    public static void TransformPixelExact(ISpriteControlDefinition _spriteButtonDefinition, Vector2 _offset, float _screenPixelWidth, Camera _uiCamera)
    {
    }

    private static void TransformPixelExact(GameObject _gameObjectInstance, float _screenPixelWidth, Vector2 _screenOffset, Vector2 _meshSize, Vector2 _meshCenterOffset, Camera _uiCamera)
    {
    }
}
