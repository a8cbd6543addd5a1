/*
 * A rule implementing this exposes SkillActBehaviour parameters through SkillParams.
 */
namespace Assets.Scripts.Mission.Logic.Combat
{
    public interface ICombatAnimationControllingRule
    {
        SkillActBehaviour.IParams SkillParams { get; }
    }
}
