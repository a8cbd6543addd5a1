using UnityEngine;

/// <summary>
/// The input devices the input handler reads: the move stick and the look stick, as the input axes give them
/// (x right, y up, each within -1..1).
/// </summary>
public class AcierInput
{
    /// <summary>
    /// These names must match axes set up in Unity's Input Manager, since Input.GetAxis throws for
    /// an unknown axis name.
    /// </summary>
    public const string MoveHorizontalAxis = "Horizontal";
    public const string MoveVerticalAxis = "Vertical";
    public const string LookHorizontalAxis = "Mouse X";
    public const string LookVerticalAxis = "Mouse Y";

    /// <summary> Where the move stick is pushed. </summary>
    public Vector3 Move
    {
        // z is always 0. With both axes at 1 the length is about 1.41, which the handler clamps to
        // 1.
        get { return new Vector3(Input.GetAxis(MoveHorizontalAxis), Input.GetAxis(MoveVerticalAxis), 0f); }
    }

    /// <summary> Where the look stick is pushed. </summary>
    public Vector3 Forward
    {
        get { return new Vector3(Input.GetAxis(LookHorizontalAxis), Input.GetAxis(LookVerticalAxis), 0f); }
    }
}
