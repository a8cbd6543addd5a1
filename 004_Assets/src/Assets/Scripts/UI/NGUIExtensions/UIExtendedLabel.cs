using Assets.Scripts.UI.Localization;
using UnityEngine;

/// <summary>
/// Extension for the regular UILabel of NGUI, adding localized text and device layout support.
/// </summary>
[ExecuteInEditMode]
[AddComponentMenu("NGUI/BB/UI/Extended Label")]
public class UIExtendedLabel : UILabel {
	[SerializeField] private string m_tagNameId = "";
	[SerializeField] private bool m_useLocalizedText = false;
	[SerializeField] private int m_localizationKey = 0;
	private int m_originalFontSize;
	private Assets.Scripts.UI.Localization.StringMapper m_localizationVariables;

	public string TagNameId {
		set {
		}
	}

	public bool UseLocalizedText {
		set {
		}
	}

	public Assets.Scripts.UI.Localization.StringId LocalizationKey {
		set {
		}
	}

	/// <summary>The text shown, set as it is (not looked up in the localisation).</summary>
	public string Text {
		get { return text; }
		set { SetStaticText(value); }
	}

	/// <summary>Shows the text of the localisation key in the current language.</summary>
	public void SetToDefaultText(string _key) {
		m_useLocalizedText = true;
		text = new StringId(_key).GetLocalizedString();
	}

	/// <summary>Shows the text as it is, not looked up in the localisation.</summary>
	public void SetStaticText(string _text) {
		m_useLocalizedText = false;
		text = _text;
	}

	/// <summary>Shows the text with each "{key}" replaced by its value.</summary>
	public void loc(string _text, params System.Collections.Generic.KeyValuePair<string, string>[] _parameters) {
		foreach (var parameter in _parameters)
			_text = _text.Replace("{" + parameter.Key + "}", parameter.Value);
		SetStaticText(_text);
	}

	public void SetLocalizationKey(int _key, Assets.Scripts.UI.Localization.StringMapper _variables = null) {
	}

	protected override void Awake() {
	}

	protected override void OnStart() {
	}

	protected override void OnEnable() {
	}

	protected override void OnDisable() {
	}

	#region OnChange listeners

	private void OnLanguageChange() {
	}


	private void OnDeviceLayoutChanged() {
	}

	// update the device layout
	private void UpdateDeviceLayout() {
	}
	#endregion
}
