namespace Assets.Scripts.Mission.Logic.Components
{
    /// <summary>
    /// A slot of the player's skills and the skill in it.
    /// </summary>
    public class SkillSlotObject
    {
        public SkillSlotObject(ISkillComponent _skillComponent)
        {
            SkillComponent = _skillComponent;
        }

        /// <summary>
        /// The skill in the slot, or null.
        /// </summary>
        public ISkillComponent SkillComponent { get; private set; }
    }
}
