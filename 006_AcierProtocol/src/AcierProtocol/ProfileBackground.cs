namespace AcierProtocol
{
    /// <summary>
    /// A background of the player's portraits: its variants are made for a size.
    /// </summary>
    public class ProfileBackground
    {
        /// <summary>
        /// Size is set only here; the private setter keeps it fixed afterwards.
        /// </summary>
        public ProfileBackground(UnityEngine.Vector2 _size)
        {
            Size = _size;
        }

        /// <summary>The size the background is made for.</summary>
        public UnityEngine.Vector2 Size { get; private set; }
    }
}
