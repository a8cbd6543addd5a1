/*
 * Mission-wide constants: the selection collider name, the off-mesh link names Start and End, an
 * approach icon distance of 10, and a first capacity of 256 for pooled game-entity lists.
 */
namespace Assets.Scripts.Mission
{
    public static class Constants
    {
        public const string SelectionColliderName = "SelectionCollider";

        public const float ApproachIconVisibleDistance = 10f;

        public const string OffMeshLinkStartName = "Start";
        public const string OffMeshLinkEndName = "End";

        public static class Logic
        {
            /// <summary>
            /// The first capacities of the logic's pooled lists
            /// </summary>
            public static class Pools
            {
                public const int GameEntities = 256;
            }
        }
    }
}
