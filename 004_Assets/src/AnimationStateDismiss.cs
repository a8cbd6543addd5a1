using Assets.Scripts.Animation.States;


/// <summary>
/// Stops the npc until the end of the next reaction loop.
/// </summary>
internal class AnimationStateDismiss : AnimationStatePlaySimple
{
    private const float MaxDuration = 0.8f;
    private const string StateName = "Dismiss";
    public const int MinAnimatorNpcId = 1;
    public const int MaxAnimatorNpcId = 5;

    /// <summary>
    /// All three overrides only forward to AnimationStatePlaySimple.
    /// </summary>
    public override void OnEnter()
    {
        base.OnEnter();
    }

    public override void OnUpdate()
    {
        base.OnUpdate();
    }

    public override void OnExit( bool _isCanceled )
    {
        base.OnExit( _isCanceled );
    }
}
