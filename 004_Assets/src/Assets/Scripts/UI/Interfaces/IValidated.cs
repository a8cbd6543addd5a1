namespace Assets.Scripts.UI.Interfaces
{
	/// <summary>
	/// Exposes a get-only Valid flag that callers can check.
	/// </summary>
	public interface IValidated
	{
		bool Valid
		{
			get;
		}
	}
}
