/*
 * A sprite control definition that also exposes its sprite as a button behaviour.
 */
namespace Assets.Scripts.UI.Ingame
{
	public interface ISpriteButtonDefinition : ISpriteControlDefinition
	{
		ISpriteButtonBehaviour ButtonSprite
		{
			get;
			set;
		}
	}
}
