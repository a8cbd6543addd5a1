public partial class TutorialWelcomeScreen : Assets.Scripts.UI.Tutorial.TutorialFlowBase
{
    public override Assets.Scripts.UI.Tutorial.STutorialFlowId Index
    {
        get { return new Assets.Scripts.UI.Tutorial.STutorialFlowId(AcierProtocol.ETutorialFirstContactStep.TutFcWelcomeScreen); }
    }

    /// <summary>
    /// True while the profile's first-contact counter equals the welcome-screen step.
    /// </summary>
    public override bool ConditionAllowShow()
    {
        return IsFirstContactStep(AcierProtocol.ETutorialFirstContactStep.TutFcWelcomeScreen);
    }

    /// <summary>
    /// Overrides without calling base, so IsActive stays false, and neither the manager's
    /// deactivation pass nor CompleteFlow calls Deactivate.
    /// </summary>
    public override void Activate()
    {
    }

    public override void Deactivate()
    {
    }
}
