namespace Assets.Scripts.Crowd
{
    /// <summary>
    /// The graph of crowd nodes that crowd behaviours walk along.
    /// </summary>
    public class CrowdGraph
    {
        /// <summary>
        /// A node of the crowd graph; Flow names a direction of travel through it.
        /// </summary>
        public class CrowdNode
        {
            /// <summary>
            /// A direction of travel through a crowd node.
            /// </summary>
            public class Flow
            {
            }
        }
    }
}
