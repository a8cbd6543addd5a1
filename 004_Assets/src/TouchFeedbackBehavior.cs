/*
 * Control behaviour that draws touch feedback. It has sprite arrays for the touch, the selection,
 * the stick's dead zone, the stick's size and the stick, plus two marker transforms. Each update
 * method takes the touch, its index, the stick's minimum and maximum distance and the longest
 * duration that counts as a tap.
 */
using Assets.Scripts.UI.Ingame;
using UnityEngine;

public class TouchFeedbackBehavior : UIControlBehaviour
{
    public SpriteRenderer[] TouchSprite;
    public SpriteRenderer[] SelectSprite;
    public SpriteRenderer[] StickDeadzoneSprite;
    public SpriteRenderer[] StickSizeSprite;
    public SpriteRenderer[] StickSprite;

    /// <summary>The marker at the touch point.</summary>
    public Transform TouchFeedbackHelper;
    /// <summary>The marker showing where the stick would be released.</summary>
    public Transform TouchFeedbackReleaseHelper;

    /// <summary>Removes the touch feedback from the scene.</summary>
    public void Destroy()
    {
        // With a GameObject argument this calls the inherited Object.Destroy, not this method, so
        // the whole feedback object is destroyed.
        Destroy(gameObject);
    }

    public void Init()
    {
    }

    public void SetVisible(bool _visible)
    {
    }

    public void UpdateControl(AcierInputHandler.TouchInternal _touch, int _index, float _stickMinDistance, float _stickMaxDistance, float _tapMaxDuration)
    {
    }
    
    public void UpdateStickFeedback(AcierInputHandler.TouchInternal _touch, int _index, float _stickMinDistance, float _stickMaxDistance, float _tapMaxDuration)
    {
    }
    
    public void UpdateCameraFeedback(AcierInputHandler.TouchInternal _touch, int _index, float _stickMinDistance, float _stickMaxDistance, float _tapMaxDuration)
    {
    }

    /// <summary>
    /// layer defaults to 0 and rotate to false.
    /// </summary>
    private void UpdateTouchSprite(Vector2 _position, Vector2 _stickInput, float _sizeFactor, Color _color, SpriteRenderer _sprite, float _stickMinDistance, float _stickMaxDistance, float layer = 0, bool rotate = false)
    {
    }
}
