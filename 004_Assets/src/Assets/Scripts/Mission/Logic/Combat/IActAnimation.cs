namespace Assets.Scripts.Mission.Logic.Combat
{
    /// <summary>
    /// The animation a combat participant acts a skill or an attack with.
    /// </summary>
    public interface IActAnimation : ISkillAnimation
    {
        void Abort();
    }
}
