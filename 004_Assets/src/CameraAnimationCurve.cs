using System;

/// <summary>
/// A curve set in the camera state prototypes that drives how fast a camera state realigns.
/// </summary>
[Serializable]
public class CameraAnimationCurve
{
}
