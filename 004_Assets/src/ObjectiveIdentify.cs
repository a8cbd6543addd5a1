using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Logic.StateMachines;
using Mission;
using SharedDataLib.Mission;
using UnityEngine;

/// <summary>
/// Identify a target: fulfilled once the player comes within ObjectiveIdentifyData.MaximumRangeSqr of a living
/// target; failed if a target dies first and the data says so (FailIfTargetDies).
/// </summary>
public class ObjectiveIdentify : ObjectiveTarget<ObjectiveIdentifyData>
{
    public ObjectiveIdentify()
    {
    }

    public override void FrameUpdateImpl()
    {
        GameObject player = LogicMain.Player;
        // Targets are checked in list order. A dead target met first fails the objective even when
        // a later one is in range.
        foreach (Transform place in TargetPlaces)
        {
            GameEntity target = GetTargetEntity(place);
            if (target == null)
            {
                continue;
            }
            ICheckedGameEntity character = target as ICheckedGameEntity;
            // A dead target can never be identified, so death is checked before range.
            if (character != null && character.IsDead)
            {
                if (GetData().FailIfTargetDies)
                {
                    Fail();
                    return;
                }
                continue;
            }
            // MaximumRangeSqr is already squared, so it is compared to the squared distance as it
            // stands.
            if (player != null && (target.Position - player.transform.position).sqrMagnitude <= ObjectiveIdentifyData.MaximumRangeSqr)
            {
                Complete();
                return;
            }
        }
    }
}
