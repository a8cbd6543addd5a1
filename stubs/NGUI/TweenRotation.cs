// Stand-in for NGUI's TweenRotation: tweens the object's local rotation between two sets of Euler angles.
using UnityEngine;

public class TweenRotation : UITweener
{
    [HideInInspector] public Vector3 from;
    [HideInInspector] public Vector3 to;

    /// <summary>The transform the tween rotates (this game's NGUI); none: the tween's own.</summary>
    [HideInInspector] public Transform aimedTransform;

    /// <summary>How the tween plays (this game's NGUI): with ease in and out, or linearly.</summary>
    public TweenBase.AnimationPlayType easeType
    {
        get { return method == Method.EaseInOut ? TweenBase.AnimationPlayType.AnimationWithEase : TweenBase.AnimationPlayType.Animation; }
        set { method = value == TweenBase.AnimationPlayType.AnimationWithEase ? Method.EaseInOut : Method.Linear; }
    }

    public Quaternion value
    {
        get { return (aimedTransform != null ? aimedTransform : transform).localRotation; }
        set { (aimedTransform != null ? aimedTransform : transform).localRotation = value; }
    }

    protected override void OnUpdate(float factor, bool isFinished)
    {
        value = Quaternion.Euler(new Vector3(
            Mathf.Lerp(from.x, to.x, factor),
            Mathf.Lerp(from.y, to.y, factor),
            Mathf.Lerp(from.z, to.z, factor)));
    }

    public override void SetStartToCurrentValue()
    {
        from = value.eulerAngles;
    }

    public override void SetEndToCurrentValue()
    {
        to = value.eulerAngles;
    }
}
