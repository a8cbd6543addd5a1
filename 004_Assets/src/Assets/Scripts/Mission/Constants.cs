namespace Assets.Scripts.Mission
{
    public static class Constants
    {
        public const string SelectionColliderName = "SelectionCollider";

        public const float ApproachIconVisibleDistance = 10f;

        public const string OffMeshLinkStartName = "Start";
        public const string OffMeshLinkEndName = "End";
    }
}
