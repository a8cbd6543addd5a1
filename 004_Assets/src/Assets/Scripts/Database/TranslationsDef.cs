/*
 * A database entry for one language's translations: the language, a localisation id, the separator
 * character and the resource holding the text. Serialize reads or writes these after the base
 * fields. LoadStrings then splits a text with that separator and records a StringId for each new
 * key in Keys.
 */
using System.Collections;
using System.Collections.Generic;
using AcierProtocol;
using Assets.Scripts.UI.Localization;
using SharedBaseLib.Core;

using SharedBaseLib.Serialization;

using AssetBundleData;
using Database;

namespace Assets.Scripts.Database {
    [Database("TranslationsDefinition")]
    public class TranslationsDef : DBEntry {

        ELanguages m_language;

        int m_locaID;

        UnityResource m_translationText;

        /// <summary>
        /// Stays '=' unless the data holds a Separator value.
        /// </summary>
        char m_config = '=';

        BBDictionary<string, StringId> m_keys = new BBDictionary<string, StringId>();

        public TranslationsDef(AssetBundleInfo _assetBundleInfo)
            : base(_assetBundleInfo) {
        }

        #region Properties
        public ELanguages Language { set { m_language = value; } }

        public int LocaID { set { m_locaID = value; } }

        public UnityResource TranslationResource { set { m_translationText = value; } }

        /// <summary>The character between a key and its text in the language texts.</summary>
        public char Config { get { return m_config; } }

        /// <summary>The string id of each key of the language texts read so far.</summary>
        public BBDictionary<string, StringId> Keys { get { return m_keys; } }
        #endregion

        #region implementation

        public override void Serialize(DataSerializerBase _s) {
            base.Serialize(_s);

            _s.Serialize(ref m_language, "Language");

            _s.Serialize(ref m_locaID, "LocaID");

            _s.Serialize(ref m_config, "Separator");

            m_translationText.SerializeSafe(_s, "TranslationTextResource");
        }

        /// <summary>Reads the keys of a language text into <see cref="Keys"/>.</summary>
        public IEnumerator LoadStrings(string _text) {
            // Keys accumulate across calls because m_keys is never cleared here. A key that
            // appears twice keeps the StringId from its first line.
            foreach (KeyValuePair<string, string> line in LocalisationFile.ReadLines(_text, m_config)) {
                if (!m_keys.ContainsKey(line.Key)) {
                    m_keys.Add(line.Key, new StringId(line.Key));
                }
            }
            // All the work happens on the first MoveNext, so a coroutine finishes this in one
            // step.
            yield break;
        }

        /// <summary>
        /// Releases only the translation text's loaded object; Keys is left as it is.
        /// </summary>
        public override void ClearCache() {
            if (m_translationText != null) {
                m_translationText.ClearCache();    
            }
        }
        #endregion
    }
}
