using System;
using AcierProtocol;
using Assets.Scripts.Mission.Logic.StateMachines;
using Mission;
using SharedDataLib.Mission;

/// <summary>
/// Kill enemies of a type: fulfilled once KillAmount of the mission's NPCs of the data's TypeGuid are dead; with
/// ForbidToKill, failed as soon as one of them dies.
/// </summary>
public class ObjectiveKillEnemyType : ObjectiveBase<ObjectiveKillEnemyTypeData>
{
    public ObjectiveKillEnemyType()
    {
    }

    /// <summary>
    /// The mission's NPCs of the data's type that are dead.
    /// </summary>
    int CountKilled()
    {
        int killed = 0;
        // Searches the whole mission tree each frame, inactive objects included, so NPCs under
        // disabled nodes still count.
        foreach (MissionNpcSpawn spawn in transform.root.GetComponentsInChildren<MissionNpcSpawn>(true))
        {
            MissionNpcSpawnData spawnData = spawn.GetData();
            ICheckedGameEntity npc = spawn.GameEntity as ICheckedGameEntity;
            // Type ids are compared ignoring case.
            if (spawnData != null && npc != null && npc.IsDead && string.Equals(spawnData.TypeGuid, GetData().TypeGuid, StringComparison.OrdinalIgnoreCase))
            {
                ++killed;
            }
        }
        return killed;
    }

    public override void FrameUpdateImpl()
    {
        int killed = CountKilled();
        // With ForbidToKill, the first matching death fails the objective and KillAmount plays no
        // part.
        if (GetData().ForbidToKill)
        {
            if (killed > 0)
            {
                Fail();
            }
        }
        else if (killed >= GetData().KillAmount)
        {
            Complete();
        }
    }

    protected override string GetPlaceHolderValue(EObjectiveTextPlaceHolder _placeHolder)
    {
        // "Target amount" shows KillAmount, the goal, not the kills made so far.
        if (_placeHolder == EObjectiveTextPlaceHolder.TargetAmount)
        {
            return GetData().KillAmount.ToString();
        }
        return base.GetPlaceHolderValue(_placeHolder);
    }
}
