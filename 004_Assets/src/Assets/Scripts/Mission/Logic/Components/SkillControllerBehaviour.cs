using Assets.Scripts.Mission.UI.LogicInterface;

namespace Assets.Scripts.Mission.Logic.Components
{
    /// <summary>
    /// The player's skill controller as the skill buttons see it.
    /// </summary>
    public static class SkillControllerBehaviour
    {
        /// <summary>
        /// Whether the player has a skill selected.
        /// </summary>
        public static bool IsSelected
        {
            get
            {
                Skills skills = MissionLogic.Instance.CurrentSkill;
                return skills != null && skills.GetSkillSlotObject(SkillTypes.CURRENT_SELECTED_SKILL).SkillComponent != null;
            }
        }
    }
}
