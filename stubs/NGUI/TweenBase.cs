// Stand-in for this game's NGUI tween base: how a tween plays.
public class TweenBase
{
    public enum AnimationPlayType
    {
        Animation,
        AnimationWithEase,
    }
}
