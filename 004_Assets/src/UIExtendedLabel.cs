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
	// note: the id of the text set last by SetText, shown again in each language chosen
	private StringId m_localizedId;

	/// <summary>The text the label shows.</summary>
	public string Value {
		get {
			return text;
		}
		set {
			text = value;
		}
	}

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

	/// <summary>The text shown: a localisation key shows its text in the current language, any other text as it is.</summary>
	public string Text {
		get { return text; }
		set {
			// A null or empty value skips the lookup and is shown as it is.
			StringId id = string.IsNullOrEmpty(value) ? null : new StringId(value);
			string localized = id == null ? null : id.GetLocalizedString();
			// A missing translation comes back as the id in brackets, and then the value itself is
			// shown. A key with no entry therefore shows as the key.
			SetStaticText(localized == null || localized == "[" + id + "]" ? value : localized);
		}
	}

	private readonly System.Collections.Generic.Dictionary<int, object> m_styleParameters = new System.Collections.Generic.Dictionary<int, object>();
	private string m_styleSource;
	private string m_styledText;

	/// <summary>The values put in the text's "{0}", "{1}"... places by UpdateStyles.</summary>
	public System.Collections.Generic.Dictionary<int, object> Parameters {
		get { return m_styleParameters; }
	}

	/// <summary>Sets a parameter of the text and shows the text with it.</summary>
	public void UpdateStyleParameter(int _index, object _value) {
		m_styleParameters[_index] = _value;
		UpdateStyles();
	}

	/// <summary>Shows the text (as it was last set) with the parameters put in its places.</summary>
	public void UpdateStyles() {
		// If the text changed since the last styling, that new text becomes the source. Otherwise
		// the unstyled source is reused, so places already filled can take new values.
		if (text != m_styledText)
			m_styleSource = text;
		// A null text is styled as empty.
		string styled = m_styleSource ?? string.Empty;
		foreach (var parameter in m_styleParameters)
			styled = styled.Replace("{" + parameter.Key + "}", System.Convert.ToString(parameter.Value));
		m_styledText = styled;
		text = styled;
	}

	/// <summary>Shows the text of the localisation id in the current language.</summary>
	public void SetText(StringId _id) {
		// The flag lets OnLanguageChange show the text again when the language changes.
		m_useLocalizedText = true;
		m_localizedId = _id;
		text = _id.GetLocalizedString();
	}

	/// <summary>Shows the text of the localisation key in the current language.</summary>
	public void SetToDefaultText(string _key) {
		m_useLocalizedText = true;
		m_localizedId = new StringId(_key);
		text = m_localizedId.GetLocalizedString();
	}

	/// <summary>Shows the text as it is, not looked up in the localisation.</summary>
	public void SetStaticText(string _text) {
		// Clearing the flag stops OnLanguageChange from overwriting this text.
		m_useLocalizedText = false;
		text = _text;
	}

	/// <summary>Fills the label's own text, as a format, with the parameters.</summary>
	public void loc(params System.Collections.Generic.KeyValuePair<string, string>[] _parameters) {
		// The label's current text serves as the format, so places filled by an earlier call are
		// already gone.
		loc(text, _parameters);
	}

	/// <summary>Shows the text with each "{key}" replaced by its value.</summary>
	public void loc(string _text, params System.Collections.Generic.KeyValuePair<string, string>[] _parameters) {
		// Every occurrence of each key is replaced. A key that is not in the text changes nothing.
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
		base.OnEnable();
		// The shared list may not exist yet, and Add needs one.
		if (LocalizationManager.onLanguageChange == null)
			LocalizationManager.onLanguageChange = new System.Collections.Generic.List<EventDelegate>();
		// Registered while enabled and removed in OnDisable. The call after it shows the current
		// language, which may have changed while the label was disabled.
		EventDelegate.Add(LocalizationManager.onLanguageChange, OnLanguageChange);
		OnLanguageChange();
	}

	protected override void OnDisable() {
		// If the shared list was never made, there is nothing to remove.
		if (LocalizationManager.onLanguageChange != null)
			EventDelegate.Remove(LocalizationManager.onLanguageChange, OnLanguageChange);
		base.OnDisable();
	}

	#region OnChange listeners

	/// <summary>
	/// A set id takes precedence over the serialized key. With no id and key 0, the text is left as
	/// it is.
	/// </summary>
	private void OnLanguageChange() {
		// note: a label of a localisation key shows its text in the language now chosen
		if (m_useLocalizedText && (m_localizedId != null || m_localizationKey != 0))
			text = (m_localizedId ?? new StringId(m_localizationKey)).GetLocalizedString();
	}


	private void OnDeviceLayoutChanged() {
	}

	// update the device layout
	private void UpdateDeviceLayout() {
	}
	#endregion
}
