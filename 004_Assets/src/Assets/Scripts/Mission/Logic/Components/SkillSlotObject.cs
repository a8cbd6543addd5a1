namespace Assets.Scripts.Mission.Logic.Components
{
    /// <summary>
    /// A slot of the player's skills and the skill in it.
    /// </summary>
    public class SkillSlotObject
    {
        public SkillSlotObject(Skills.SkillInfo _skillComponent)
        {
            SkillComponent = _skillComponent;
        }

        /// <summary>
        /// The skill in the slot, or null.
        /// </summary>
        public Skills.SkillInfo SkillComponent { get; private set; }
    }
}
