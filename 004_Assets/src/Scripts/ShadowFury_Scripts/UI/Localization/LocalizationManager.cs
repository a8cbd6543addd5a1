using TorbevoDebug;
using FensaZa;
using TorbevoProtocol;
using Facebook;
using SharedBaseLib.Data;
using SharedDataLib.Tree;
using SharedEnvironmentLib;
using MobileBuddyLib;
using Assets.Scripts.Application;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Assets.Scripts.Database;
using Assets.Scripts.UI.Interfaces;
using Mobile;

using SharedBaseLib;
using SharedBaseLib.Core;
using Assets.Scripts.UI.ScreenManager;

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

        private TorbevoProtocol.ELanguages m_language;
        private BBDictionary<StringId, string> m_languageData;
        private BBDictionary<StringId, string> m_currentLoadingDict;
        //Used to map enums to localized strings
        private readonly List<object> m_mappedValues;

        private bool m_tagTranslatedText = false;
        private bool m_showStringId = false;
        #endregion

        #region public methods
        public static List<EventDelegate> onLanguageChange;

        private const string s_LanguagePref = "LOC_LANGUAGE";
        public const TorbevoProtocol.ELanguages FallbackLanguage = TorbevoProtocol.ELanguages.English;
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

        public void ResetManager()
        {
            onLanguageChange = null;
            m_languageData = null;
            m_language = ELanguages.Unknown;
        }

        #region private methods

        private void Setup()
        {
            if (m_language == ELanguages.Unknown)
                m_language = (TorbevoProtocol.ELanguages)TorbevoEnv.ClientSpecific.UserLanguage;

            PlayerPrefs.SetInt(s_LanguagePref, (int) m_language);


            Debug.Log("Loading language: " + Language);

            if (Language != ELanguages.English)
                StartCoroutine(LoadLanguage((TextAsset)BBResources.Load(PATH_NAMES.LOCALIZATION_FILE_PATH + (int)FallbackLanguage)));
            else
                EventDelegate.Execute(onLanguageChange);

            StartCoroutine(LoadLanguage((TextAsset)BBResources.Load(PATH_NAMES.LOCALIZATION_FILE_PATH + (int)m_language)));
        }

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

                try
                {
                    while (catlgEnumerator.MoveNext())
                        m_currentLoadingDict.Add((StringId)catlgEnumerator.Key, (string)catlgEnumerator.Value);
                }
                catch (Exception ex)
                {}

                EventDelegate.Execute(onLanguageChange);
                BBResources.Unload(PATH_NAMES.LOCALIZATION_FILE_PATH + (int)m_language);
            }

        }
        #endregion

    }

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

        public StringId(string _id)
        { }
        #endregion
    }
}
