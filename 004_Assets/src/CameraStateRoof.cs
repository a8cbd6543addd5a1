/// <summary>
/// Roof camera state that inherits all its behavior from CameraStateRoaming unchanged.
/// </summary>
public class CameraStateRoof : CameraStateRoaming { }
