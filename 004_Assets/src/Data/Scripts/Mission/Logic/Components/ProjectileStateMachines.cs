using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.StateMachines;

namespace Assets.Scripts.Mission.Logic.Components
{
public class ProjectileStateMachines : StateMachines, IProjectileFlightCarrier
{
  public ProjectileFlight ProjectileFlight
  {
    private set;
    get;
  }
}
}
