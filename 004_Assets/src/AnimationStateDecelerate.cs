/// <summary>
/// Animation state with an empty per-frame update. All other behaviour comes from
/// AnimationStateBase.
/// </summary>
public class AnimationStateDecelerate : AnimationStateBase
{
    public override void OnUpdate()
    {
    }
}
