using Assets.Scripts.Mission.Logic.Entities;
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
        if (player == null || TargetPlaces.Count == 0)
        {
            return;
        }
        float distanceSqr = GetData().Distance * GetData().Distance;
        Vector3 playerPosition = player.transform.position;
        foreach (Transform place in TargetPlaces)
        {
            if (IsEntityPlace(place))
            {
                GameEntity target = GetTargetEntity(place);
                Character character = target as Character;
                if (target == null || (character != null && character.IsDead))
                {
                    continue;
                }
                if ((target.Position - playerPosition).sqrMagnitude <= distanceSqr)
                {
                    return;
                }
            }
            else if ((place.position - playerPosition).sqrMagnitude > distanceSqr)
            {
                return;
            }
        }
        Complete();
    }
}
