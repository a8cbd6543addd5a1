using Assets.Scripts.Mission.Logic.Entities;
using UnityEngine;

/// <summary>
/// Get in range of a moving target: fulfilled once the player comes within Range of a target's entity (with Inverse,
/// once the player is out of that range).
/// </summary>
public class ObjectiveGetInRangeMobile : ObjectiveTarget<ObjectiveGetInRangeMobileData>
{
    public ObjectiveGetInRangeMobile()
    {
    }

    public override void FrameUpdateImpl()
    {
        GameObject player = LogicMain.Player;
        if (player == null)
        {
            return;
        }
        // Squared range: a Range of 5 compares against 25.
        float rangeSqr = GetData().Range * GetData().Range;
        foreach (Transform place in TargetPlaces)
        {
            // Any one spawned target decides; unspawned ones are skipped.
            GameEntity target = GetTargetEntity(place);
            if (target == null)
            {
                continue;
            }
            bool inRange = (target.Position - player.transform.position).sqrMagnitude <= rangeSqr;
            // Without Inverse, completes when in range; with Inverse, completes when out of range.
            if (inRange != GetData().Inverse)
            {
                Complete();
                return;
            }
        }
    }
}
