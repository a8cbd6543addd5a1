/*
 * A skill animation for the reacting side. It adds normal and death reactions, a death melee type,
 * a reaction event and an Abort call.
 */
using Assets.Scripts.Animation;

namespace Assets.Scripts.Mission.Logic.Combat
{
    public interface IReactAnimation : ISkillAnimation
    {
        ReactionType Reaction { get; }

        ReactionType ReactionDie { get; }

        AttackMeleeType AttackMeleeDie { get; }

        AnimatorEventType ReactionEvent { get; }

        void Abort();
    }
}
