using Assets.Scripts.Mission;
using Mission;
using SharedDataLib.Mission;

/// <summary>
/// Stay alive: failed when the player dies; fulfilled once the mission's other primary objectives are, the player
/// still alive.
/// </summary>
public class ObjectiveStayAlive : ObjectiveBase<ObjectiveStayAliveData>
{
    public ObjectiveStayAlive()
    {
    }

    public override void FrameUpdateImpl()
    {
        // Death is checked first, so dying on the frame the other objectives finish still fails.
        if (LogicMain.PlayerEntity != null && LogicMain.PlayerEntity.IsDead)
        {
            Fail();
            return;
        }
        MissionPhase phase = MissionManager.Instance.Phase;
        if (phase == null)
        {
            return;
        }
        bool hasOtherPrimaries = false;
        foreach (IObjectiveBase objective in phase.Objectives)
        {
            // This objective and secondary objectives are left out of the check.
            if (objective == (IObjectiveBase)this || !phase.IsPrimary(objective))
            {
                continue;
            }
            hasOtherPrimaries = true;
            if (objective.Result != EObjectiveResult.Fulfilled)
            {
                return;
            }
        }
        // Alone among the primaries, this objective never completes here.
        if (hasOtherPrimaries)
        {
            Complete();
        }
    }
}
