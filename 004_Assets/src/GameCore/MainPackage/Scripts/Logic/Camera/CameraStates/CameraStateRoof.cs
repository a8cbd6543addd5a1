public class CameraStateRoof : CameraStateRoaming { }
