namespace Assets.Scripts.UI.Ingame
{
	/// <summary>
	/// Extends the sprite control contract with button animations for the load, prepare, activate,
	/// block, reset and unload steps. It also adds timed cooldown and activity phases, each taking
	/// a duration.
	/// </summary>
	public interface ISpriteButtonBehaviour : ISpriteControlBehaviour
	{
		void AnimateActivate();

		void AnimateActivityStart();

		void AnimateBlocked();

		void AnimateDeactivate();

		void AnimateInstantActivation();

		void AnimateLoad();

		void AnimatePrepare();

		void AnimateReset();

		void AnimateUnload();

		void AnimateUnprepare(bool _isEnabled);

		void StartCooldown(float _duration);

		void StartActivity(float _duration);
	}
}
