using Assets.Scripts.Mission.Logic.Entities;

public class CameraStateKill : CameraStateScripted
{
}
