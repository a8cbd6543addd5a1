/*
 * Plays a simple animation state. Enter and exit only pass through to AnimationStatePlaySimple.
 */
using Assets.Scripts.Animation.States;


internal class AnimationStateLureReaction : AnimationStatePlaySimple
{
    private const string StateName = "LureReaction";

    public override void OnEnter()
    {
        base.OnEnter();
    }

    public override void OnExit( bool _isCanceled )
    {
        base.OnExit( _isCanceled );
    }
}
