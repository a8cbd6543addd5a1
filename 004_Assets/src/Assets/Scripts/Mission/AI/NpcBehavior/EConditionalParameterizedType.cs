/*
 * Parameterized NPC conditionals, grouped by prefix into common checks and target checks. Distinct
 * from the combat enum of the same name.
 */
using Assets.Scripts.Mission.AI.Helper;

namespace Assets.Scripts.Mission.AI.NpcBehavior
{
    public enum EConditionalParameterizedType
    {
        Common_IsAffectedBySkill,
        Common_IsInInteractionCharacterMainState,
        Target_InParameterRange,
        Target_InParameterDistance,
        Target_InParameterMainState
    }
}
