/// <summary>
/// The kind of an event that an animation fires (see AnimatorEvent); the values come from the animation data.
/// </summary>
public enum AnimatorEventType
{
}
