/*
 * Each frame, checks the player's position against every target place and completes the objective
 * only when every condition holds in that same frame.
 */
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Logic.StateMachines;
using Mission;
using SharedDataLib.Mission;
using UnityEngine;

/// <summary>
/// Escape: fulfilled once the player is farther than Distance from every living target character and, for the
/// targets that are places (an escape area), within Distance of them.
/// </summary>
public class ObjectiveEscape : ObjectiveTarget<ObjectiveEscapeData>
{
    public ObjectiveEscape()
    {
    }

    public override void FrameUpdateImpl()
    {
        GameObject player = LogicMain.Player;
        // With no target places, the objective can never complete.
        if (player == null || TargetPlaces.Count == 0)
        {
            return;
        }
        // Squared distances avoid a square root: Distance 10 compares against 100.
        float distanceSqr = GetData().Distance * GetData().Distance;
        Vector3 playerPosition = player.transform.position;
        bool hasTarget = false;
        foreach (Transform place in TargetPlaces)
        {
            if (IsEntityPlace(place))
            {
                GameEntity target = GetTargetEntity(place);
                ICheckedGameEntity character = target as ICheckedGameEntity;
                if (target == null)
                {
                    // A place whose entity has not spawned neither blocks nor counts as a target.
                    continue;
                }
                hasTarget = true;
                if (character != null && character.IsDead)
                {
                    continue;
                }
                // Still too close to a living target: not escaped yet, checked again next frame.
                if ((target.Position - playerPosition).sqrMagnitude <= distanceSqr)
                {
                    return;
                }
            }
            else
            {
                hasTarget = true;
                // Not yet inside this escape area.
                if ((place.position - playerPosition).sqrMagnitude > distanceSqr)
                {
                    return;
                }
            }
        }
        // Keeps the objective open when no place had a target, e.g. all entities unspawned.
        if (hasTarget)
        {
            Complete();
        }
    }
}
