/*
 * Loads the game's texts for one language into a dictionary keyed by StringId and answers lookups
 * from it, with English as the fallback. Reading Instance creates a persistent manager and sets
 * Language from the saved preference. The Language setter installs a new dictionary and calls
 * Setup, which resolves the device language, saves the choice and starts LoadLanguage coroutines.
 * Each coroutine copies one parsed text file into that dictionary and then runs the
 * onLanguageChange delegates. StringId wraps the long id used as key, built from a number or from
 * a hash of a name.
 */
using FensaZa;
using AcierProtocol;
using SharedEnvironmentLib;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Assets.Scripts.Database;
using Assets.Scripts.UI.Interfaces;

using SharedBaseLib;
using SharedBaseLib.Core;

using UnityEngine;

using Object = UnityEngine.Object;

namespace Assets.Scripts.UI.Localization
{
    public partial class LocalizationManager
    {
        #region singleton

        private static LocalizationManager m_instance;

        private LocalizationManager() { }

        #endregion

        #region private members

	    private readonly Regex m_variableRegex;
        private bool m_finalLanguageInitilized;

        /// <summary>
        /// AlvoRia here means no language chosen yet; Setup replaces it with the device's language.
        /// </summary>
        private AcierProtocol.ELanguages m_language;
        /// <summary>
        /// After a language change this and m_currentLoadingDict point at the same dictionary, so
        /// texts can be read as soon as a loader copies them in. It is null until the first change,
        /// so until then every lookup returns the bracketed id.
        /// </summary>
        private BBDictionary<StringId, string> m_languageData;
        private BBDictionary<StringId, string> m_currentLoadingDict;
        //Used to map enums to localized strings
        private readonly List<object> m_mappedValues = new List<object>();

        private bool m_tagTranslatedText = false;
        private bool m_showStringId = false;
        #endregion

        #region public methods
        /// <summary>
        /// Static and shared by every manager; PurgeManager and ResetManager set it to null, which
        /// drops all listeners.
        /// </summary>
        public static List<EventDelegate> onLanguageChange;

        private const string s_LanguagePref = "LOC_LANGUAGE";
        public const AcierProtocol.ELanguages FallbackLanguage = AcierProtocol.ELanguages.en_US;
        public bool TagTranslatedText { set { m_tagTranslatedText = value; } }
        public bool ShowStringId { set { m_showStringId = value; } }
        #endregion


        private static readonly BBTextFormatter s_textFormatter = new BBTextFormatter();
        public void PurgeManager()
        {
            onLanguageChange = null;
            m_instance = null;
            m_mappedValues.Clear();
        }

        /// <summary>
        /// Clearing m_languageData defeats the same-language check in the Language setter, so the
        /// next assignment reloads even the language already set.
        /// </summary>
        public void ResetManager()
        {
            onLanguageChange = null;
            m_languageData = null;
            m_language = ELanguages.AlvoRia;
        }

        #region private methods

        /// <summary>
        /// Expects the Language setter to have just installed a fresh dictionary. For a non-English
        /// language the English file is loaded too and is started first; both loaders write into
        /// the same dictionary, where a later write of a key replaces an earlier one. For English
        /// only one loader runs, and onLanguageChange fires at once as well as after loading.
        /// </summary>
        private void Setup()
        {
            if (m_language == ELanguages.AlvoRia)
            {
                m_language = TorbevoEnv.ClientSpecific.UserLanguage;
                // Example: if the device reports a language with no file under
                // LOCALIZATION_FILE_PATH plus its enum number, the manager falls back to en_US.
                if (BBResources.Load(PATH_NAMES.LOCALIZATION_FILE_PATH + (int)m_language) == null)
                    m_language = FallbackLanguage;
            }

            // Saves the resolved language rather than AlvoRia, so the next Instance restores it
            // directly.
            PlayerPrefs.SetInt(s_LanguagePref, (int) m_language);


            Debug.Log("Loading language: " + Language);

            if (Language != ELanguages.en_US)
                StartCoroutine(LoadLanguage((TextAsset)BBResources.Load(PATH_NAMES.LOCALIZATION_FILE_PATH + (int)FallbackLanguage)));
            else
                EventDelegate.Execute(onLanguageChange);

            StartCoroutine(LoadLanguage((TextAsset)BBResources.Load(PATH_NAMES.LOCALIZATION_FILE_PATH + (int)m_language)));
        }

        /// <summary>
        /// Waits for the end of the frame, then steps through TranslationsDef.LoadStrings, yielding
        /// whatever it yields so the work can spread over frames, before parsing the file into a
        /// catalogue.
        /// </summary>
        private IEnumerator LoadLanguage(TextAsset _language)
        {
            yield return new WaitForEndOfFrame();

            var _translationsDef = (TranslationsDef)TranslationsDef.NewFromFile(PATH_NAMES.TRANSLATIONS_DEF_FILE_PATH);

            IEnumerator loader = _translationsDef.LoadStrings(_language.text);

            while (loader.MoveNext())
                yield return loader.Current;

            var _langFile = LocalisationFile.LoadFromText(_language.text, _translationsDef.Config, _translationsDef.Keys);

            if (m_currentLoadingDict != null)
            {
                IDictionaryEnumerator catlgEnumerator = _langFile.Catalogue.GetEnumerator();

                // If a copy throws, the entries copied before it stay, the loop stops, and
                // onLanguageChange still runs.
                try
                {
                    while (catlgEnumerator.MoveNext())
                        m_currentLoadingDict[(StringId)catlgEnumerator.Key] = (string)catlgEnumerator.Value;
                }
                catch (Exception ex)
                {}

                // Runs once per loader, so for a non-English language listeners are called once
                // for each file.
                EventDelegate.Execute(onLanguageChange);
                BBResources.Unload(PATH_NAMES.LOCALIZATION_FILE_PATH + (int)m_language);
            }

        }
        #endregion

    }

    /// <summary>
    /// Equality, ordering and hashing all use only the long id, so new StringId("42"), new
    /// StringId(42) and new StringId(42L) are the same key.
    /// </summary>
    public class StringId : IComparable, IValidated
    {
        private readonly long m_id;
        #region Constructors

        public StringId(long _id)
        {
            m_id = _id;
        }

        public StringId(int _id)
        {
            m_id = _id;
        }

        /// <summary>The id written as a number, or the id that the string's name stands for.</summary>
        public StringId(string _id)
        {
            if (!long.TryParse(_id, out m_id))
                m_id = SharedBaseLib.BBSerialization.CacheDataSerializer.GetStaticHashCode(_id);
        }

        /// <summary>The id of the key in a string table: the id of "TABLE_KEY".</summary>
        public StringId(string _table, string _key)
            : this(_table + "_" + _key)
        {
        }
        #endregion

        /// <summary>The string table of the popup texts.</summary>
        public const string SIT_POPUP = "POPUP";

        public bool Valid { get { return m_id != 0; } }

        /// <summary>The text of this id in the current language.</summary>
        public string GetLocalizedString()
        {
            return LocalizationManager.Instance.GetLocalizedString(this);
        }

        public int CompareTo(object _other)
        {
            StringId other = _other as StringId;
            // A null or non-StringId argument makes this id sort after it (result 1).
            return other == null ? 1 : m_id.CompareTo(other.m_id);
        }

        public override bool Equals(object _other)
        {
            StringId other = _other as StringId;
            return other != null && other.m_id == m_id;
        }

        public override int GetHashCode()
        {
            return m_id.GetHashCode();
        }

        public override string ToString()
        {
            return m_id.ToString();
        }
    }

    public partial class LocalizationManager : MonoBehaviour
    {
        /// <summary>The manager, made on first use in the language kept in the player's preferences.</summary>
        public static LocalizationManager Instance
        {
            get
            {
                if (m_instance == null)
                {
                    GameObject host = new GameObject("LocalizationManager");
                    DontDestroyOnLoad(host);
                    m_instance = host.AddComponent<LocalizationManager>();
                    // The default is AlvoRia on a first run. Because m_languageData is still null
                    // here, the setter never skips this first load.
                    m_instance.Language = (AcierProtocol.ELanguages)PlayerPrefs.GetInt(s_LanguagePref, (int)ELanguages.AlvoRia);
                }
                return m_instance;
            }
        }

        /// <summary>
        /// The language of the texts (none: the device's); setting it loads its texts over the English ones.
        /// A language the game has no texts for is English.
        /// </summary>
        public AcierProtocol.ELanguages Language
        {
            get { return m_language; }
            set
            {
                // Skips only when texts already exist and the language is the same; with no
                // dictionary yet, even an equal value loads.
                if (m_languageData != null && value == m_language)
                    return;
                // Example: a language with no text file becomes en_US, while AlvoRia passes
                // through for Setup to resolve.
                m_language = value == ELanguages.AlvoRia || BBResources.Load(PATH_NAMES.LOCALIZATION_FILE_PATH + (int)value) != null ? value : FallbackLanguage;
                m_languageData = m_currentLoadingDict = new BBDictionary<StringId, string>();
                Setup();
            }
        }

        /// <summary>The text of the id in the current language, else in English; "[id]" when neither has it.</summary>
        public string GetLocalizedString(StringId _id)
        {
            string text;
            // Example: if id 1025 is missing from the loaded texts, the result is "[1025]",
            // because ToString prints the number.
            return m_languageData != null && m_languageData.TryGetValue(_id, out text) ? text : "[" + _id + "]";
        }

        public string GetLocalizedString(int _id)
        {
            return GetLocalizedString(new StringId(_id));
        }
    }
}
