using System.Collections.Generic;

namespace Assets.Scripts.Mission.Logic.StateMachines
{
    /// <summary>
    /// The interactions the player detects around: those that run by themselves and those run on action.
    /// </summary>
    public class DetectComponent
    {
        public List<InteractionPoint> AutomaticInteractions { get; } = new List<InteractionPoint>();

        public List<InteractionPoint> OnActionInteractions { get; } = new List<InteractionPoint>();

        public DetectProperties DefaultProperties { get; } = new DetectProperties();
    }
}
