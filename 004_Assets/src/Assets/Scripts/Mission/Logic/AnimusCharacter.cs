using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.UI.LogicInterface;
using Assets.Scripts.Mission.Utilities;

namespace Assets.Scripts.Mission.Logic
{
    /// <summary>
    /// The character the player plays in the Animus (the mission's player) as the HUD asks it.
    /// </summary>
    public class AnimusCharacter
    {
        private static readonly AnimusCharacter s_current = new AnimusCharacter();

        public static AnimusCharacter Current
        {
            get { return s_current; }
        }

        /// <summary>
        /// Whether the player can use the skill now: unknown without a player or when it does not carry the skill.
        /// </summary>
        public EConditionEvaluation IsSkillConditionComplete(Enum<SkillTypes> _type)
        {
            Skills skills = LogicMain.PlayerEntity != null ? LogicMain.PlayerEntity.Skills : null;
            if (skills == null || !skills.Has(_type))
            {
                return EConditionEvaluation.Unknown;
            }
            return skills.CanTrigger(_type, null) ? EConditionEvaluation.True : EConditionEvaluation.False;
        }
    }
}
