namespace Assets.Scripts.Animation
{
    /// <summary>
    /// A state of a character's movement (idle, moving, turning...), which scripted animations interrupt.
    /// </summary>
    public class MovementStateBase
    {
        /// <summary>
        /// A scripted animation of the NPC stopped: the movement goes on from this state. The base state has nothing
        /// to resume.
        /// </summary>
        public virtual void NPCScriptedAnimationStopped(AnimationController _animationController)
        {
        }
    }
}
