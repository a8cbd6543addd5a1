/*
 * Extends the delegate holder with the NPC's actions container and its character knowledge, so one
 * object gives access to both.
 */
using Assets.Scripts.Mission.AI.Actions;
using Assets.Scripts.Mission.AI.BehaviorLibrary.Components;
using Assets.Scripts.Mission.AI.Knowledge;

namespace Assets.Scripts.Mission.AI.NpcBehavior
{
    public interface INpcDelegateHolder : IDelegateHolder
    {
        ActionsContainer ActionsConditions { get; }

        CharacterKnowledgeContainer Knowledge { get; }
    }
}
