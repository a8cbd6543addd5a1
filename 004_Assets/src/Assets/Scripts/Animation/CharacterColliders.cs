namespace Assets.Scripts.Animation
{
    /// <summary>
    /// The animated colliders of a character, kept by the shared manager.
    /// </summary>
    public class CharacterColliders
    {
        public AnimatedColliderManager Manager
        {
            get { return AnimatedColliderManager.Instance; }
        }
    }
}
