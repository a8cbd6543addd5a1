namespace Assets.Scripts.Animation
{
    /// <summary>
    /// A request to play an animation at the character's target object, with the parameters of the event that made it.
    /// </summary>
    public class AnimationRequest
    {
        /// <summary>
        /// The parameters of the event that requested the animation.
        /// </summary>
        public class EventParams
        {
            public int IntParam1 { get; set; }
        }

        private readonly EventParams m_animEvent = new EventParams();

        public EventParams AnimEvent
        {
            get { return m_animEvent; }
        }
    }
}
