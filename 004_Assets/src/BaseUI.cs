using Assets.Scripts.Mission.UI;
using Assets.Scripts.UI.Ingame;
using UnityEngine;

/// <summary>
/// 
/// - Base UI for all UIs that handles the Ratio and Border Behaviour and calls the FixLayout for all Child UIs
/// 
/// NOTE: UpdateTransformations has to be run after you make a UIButton visible, since the size of the element is not defined.
/// 
/// </summary>
public abstract class BaseUI : UISubSystem
{
    float m_lastAspect = 0.0f;
    float m_lastOrthographicSize = 0.0f;

    protected abstract void FixLayout();

    protected BaseUI() : base()
    {
    }

    public override void UpdateFrame(float _deltaTime)
    {
        UpdateTransformations();
    }

    protected void UpdateTransformations()
    {
        // Layout is redone only when the aspect or the orthographic size differs from the last
        // pass. Both start at zero, so the first pass lays out unless both values are zero.
        if (m_lastAspect != CameraHandler.Instance.Aspect || m_lastOrthographicSize != CameraHandler.ORTHOGRAPHIC_SIZE)
        {
            m_lastAspect = CameraHandler.Instance.Aspect;
            m_lastOrthographicSize = CameraHandler.ORTHOGRAPHIC_SIZE;
            FixLayout();
        }
    }

    protected void FixSpriteLayout(ISpriteControlDefinition _buttonDefinition)
    {
        // Fits the control to its parent's height at the current camera aspect.
        _buttonDefinition.FixLayoutMatchingParentHeight( CameraHandler.Instance.Aspect);
    }

    protected void FixSpriteLayout(ISpriteControlDefinition _buttonDefinition, Vector2 _borderOffset)
    {
        // Same as above, shifted by the given border offset.
        _buttonDefinition.FixLayoutMatchingParentHeightWithOffset(CameraHandler.Instance.Aspect, _borderOffset);
    }
}
