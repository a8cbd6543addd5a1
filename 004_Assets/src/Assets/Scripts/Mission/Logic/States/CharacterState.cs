using Assets.Scripts.Mission.Logic.Entities;

namespace Assets.Scripts.Mission.Logic.States
{
    /// <summary>
    /// A state added to a character beside its state machines, finished after each frame's update
    /// </summary>
    public abstract class CharacterState
    {
        public Character Owner { get; internal set; }

        /// <summary>
        /// Finishes the frame's update of the state, after all entities have updated
        /// </summary>
        public virtual void FinalizeUpdate()
        {
        }
    }
}
