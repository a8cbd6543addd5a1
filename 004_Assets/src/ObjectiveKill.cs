using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Logic.StateMachines;
using Mission;
using SharedDataLib.Mission;
using UnityEngine;

/// <summary>
/// Kill the targets: fulfilled once every target character that spawned is dead; with DoNotKill, failed as soon
/// as one of them dies.
/// </summary>
public class ObjectiveKill : ObjectiveTarget<ObjectiveKillData>
{
    public ObjectiveKill()
    {
    }

    public override void FrameUpdateImpl()
    {
        int spawned = 0;
        int dead = 0;
        foreach (Transform place in TargetPlaces)
        {
            // Only targets that are ICheckedGameEntity count toward spawned and dead.
            ICheckedGameEntity target = GetTargetEntity(place) as ICheckedGameEntity;
            if (target == null)
            {
                continue;
            }
            ++spawned;
            if (target.IsDead)
            {
                ++dead;
            }
        }
        // Before any target has spawned, nothing is decided, so a kill of zero of zero does not
        // complete.
        if (spawned == 0)
        {
            return;
        }
        // With DoNotKill, this path can fail the objective but never complete it.
        if (GetData().DoNotKill)
        {
            if (dead > 0)
            {
                Fail();
            }
        }
        else if (dead == spawned)
        {
            Complete();
        }
    }
}
