namespace Assets.Scripts.UI.Localization
{
	/// <summary>
	/// Maps one input string to one formatted string through Format.
	/// </summary>
	public interface INGUIFormatProvider
	{
		string Format(string _text);
	}
}
