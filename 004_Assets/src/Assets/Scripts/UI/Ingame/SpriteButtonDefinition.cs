namespace Assets.Scripts.UI.Ingame
{
    public class SpriteButtonDefinition : SpriteControlDefinition, ISpriteButtonDefinition, ISpriteControlDefinition
    {
        public ISpriteButtonBehaviour ButtonSprite
        {
            set
            {
                SpriteBehaviour = value;
            }
        }
    }
}
