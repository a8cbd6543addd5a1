// Stand-in for NGUI's TweenTransform: tweens the object's position, rotation and scale from one
// transform's to another's.
using UnityEngine;

public class TweenTransform : UITweener
{
    public Transform from;
    public Transform to;
    public bool parentWhenFinished = false;

    protected override void OnUpdate(float factor, bool isFinished)
    {
        if (to == null)
        {
            return;
        }
        // With no from, this stub makes a new GameObject to hold the start pose; NGUI only keeps
        // it in fields.
        if (from == null)
        {
            from = new GameObject(name + " From").transform;
            from.position = transform.position;
            from.rotation = transform.rotation;
            from.localScale = transform.localScale;
        }
        transform.position = from.position * (1f - factor) + to.position * factor;
        transform.rotation = Quaternion.Slerp(from.rotation, to.rotation, factor);
        transform.localScale = from.localScale * (1f - factor) + to.localScale * factor;
        if (parentWhenFinished && isFinished)
        {
            transform.parent = to;
        }
    }
}
