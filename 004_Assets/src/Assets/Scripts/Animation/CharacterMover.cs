namespace Assets.Scripts.Animation
{
    /// <summary>
    /// Moves an animated character over the colliders of the map.
    /// </summary>
    public class CharacterMover
    {
        /// <summary>
        /// The layers of the colliders the character walks and climbs on.
        /// </summary>
        public int GetColliderLayerMask()
        {
            return (1 << (int)EColliderLayer.RoofTile) | (1 << (int)EColliderLayer.BlackBox) | (1 << (int)EColliderLayer.MovingTile);
        }
    }
}
