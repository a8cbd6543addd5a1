public partial class TutorialWelcomeScreen : Assets.Scripts.UI.Tutorial.TutorialFlowBase
{
    public override void Activate()
    {
    }

    public override void Deactivate()
    {
    }
}
