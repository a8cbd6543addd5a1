namespace Assets.Scripts.Animation
{
    /// <summary>
    /// The body of an animated character as the animation sees it.
    /// </summary>
    public class AnimatedCharacter
    {
        private readonly CharacterMover m_mover = new CharacterMover();

        public CharacterMover Mover
        {
            get { return m_mover; }
        }
    }
}
