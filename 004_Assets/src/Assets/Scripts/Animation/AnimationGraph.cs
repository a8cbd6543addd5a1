namespace Assets.Scripts.Animation
{
    /// <summary>
    /// The animation graph of a character: the state machine that owns its animation states.
    /// </summary>
    public class AnimationGraph
    {
        private readonly AnimatorStateMachine m_owningSM;

        public AnimationGraph(AnimatorStateMachine _owningSM)
        {
            m_owningSM = _owningSM;
        }

        public AnimatorStateMachine OwningSM
        {
            get { return m_owningSM; }
        }
    }
}
