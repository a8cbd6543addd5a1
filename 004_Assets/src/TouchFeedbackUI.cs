/*
 * Touch stick feedback overlay. On mission load it creates an input handler and reads the release
 * distance from the settings profile divided by 100. On each frame, when the root is active,
 * forward input is zero and the move magnitude is above zero but within that distance, the release
 * helper is placed opposite the input and scaled by the circle's local bounds. Update sets the
 * release helper back to zero.
 */
using Assets.Scripts.Mission;
using Assets.Scripts.Mission.UI;
using Assets.Scripts.UI.Ingame;
using UnityEngine;

public class TouchFeedbackUI : BaseUI
{
	protected TouchFeedbackBehavior TouchFeedbackBehavior;
    
    SpriteControlDefinition m_touchFeedbackDefinition;

    private AcierInputHandler m_inputHandler;
    private float m_stickMaxDistance;

    public TouchFeedbackUI() { }

    #region Public Functions

    public override void OnMissionLoaded()
    {
        base.OnMissionLoaded();
        m_inputHandler = new AcierInputHandler(new AcierInput());
        // For example, a setting of 50 gives a maximum stick distance of 0.5.
        m_stickMaxDistance = GameSettings.Profile.ControllerReleaseDistance/100.0f;
    }

    public override void UpdateFrame(float _deltaTime)
    {
        UpdateTransformations();

        Vector3 inputDir = m_inputHandler.GetPlayerInputMove();
        Vector3 inputForward = m_inputHandler.GetPlayerInputForward();
        if(TouchFeedbackBehavior.TouchFeedbackRoot.GetActive() && inputForward.Equal(Vector3.zero) && !NumericHelper.Equal(inputDir.magnitude, 0) && NumericHelper.SmallerOrEqual(inputDir.magnitude, m_stickMaxDistance, NumericHelper.DefaultEpsilon))
        {
			TouchFeedbackBehavior.TouchFeedbackHelper.localPosition = Vector3.zero;
			// For example, an input of (0.3, 0.2) with bounds of (2, 2) puts the release helper at
			// (-0.6, -0.4).
			TouchFeedbackBehavior.TouchFeedbackReleaseHelper.localPosition = new Vector3(-inputDir.x * TouchFeedbackBehavior.TouchFeedbackCircle.LocalBounds.x, -inputDir.y * TouchFeedbackBehavior.TouchFeedbackCircle.LocalBounds.y);
        }
    }

    public override void OnMissionUnloaded()
    {
        base.OnMissionUnloaded();
        
		if(TouchFeedbackBehavior != null)
		{
			TouchFeedbackBehavior.Destroy();
		}
    }
    #endregion


    #region Private Functions

    protected override void FixLayout()
    {
        // BaseUI calls this from UpdateTransformations only when the camera aspect or orthographic
        // size has changed.
        FixSpriteLayout(m_touchFeedbackDefinition);
    }
    #endregion
    public void Update()
    {
        TouchFeedbackBehavior.TouchFeedbackReleaseHelper.localPosition = Vector3.zero;
    }
}
