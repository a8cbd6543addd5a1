using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Logic.Entities.Actors;

public class CameraStateKill : CameraStateScripted
{
}
