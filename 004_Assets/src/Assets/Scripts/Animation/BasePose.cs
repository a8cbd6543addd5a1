namespace Assets.Scripts.Animation
{
    /// <summary>
    /// The base pose of a character: the one it is in, and the one it takes next.
    /// </summary>
    public class BasePose
    {
        public BasePoseType Type { get; set; }

        public BasePoseType NextType { get; set; }
    }
}
