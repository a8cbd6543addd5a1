/*
 * A sprite control definition that exposes its behaviour as a button. The getter's as cast gives
 * null when the stored behaviour is not a button.
 */
namespace Assets.Scripts.UI.Ingame
{
    public class SpriteButtonDefinition : SpriteControlDefinition, ISpriteButtonDefinition, ISpriteControlDefinition
    {
        public ISpriteButtonBehaviour ButtonSprite
        {
            get
            {
                return SpriteBehaviour as ISpriteButtonBehaviour;
            }
            set
            {
                SpriteBehaviour = value;
            }
        }
    }
}
