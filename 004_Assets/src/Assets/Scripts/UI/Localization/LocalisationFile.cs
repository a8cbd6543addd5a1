using System;
using System.Collections;
using System.Collections.Generic;
using SharedBaseLib.Core;

namespace Assets.Scripts.UI.Localization
{
    /// <summary>
    /// The texts of one language. The text holds one "key&lt;separator&gt;text" line per string, the key being the
    /// string's id or name; empty lines and lines starting with '#' are skipped, "\n" in a text is a line break.
    /// </summary>
    public class LocalisationFile
    {
        private readonly Hashtable m_catalogue = new Hashtable();

        /// <summary>The texts by <see cref="StringId"/>.</summary>
        public IDictionary Catalogue { get { return m_catalogue; } }

        public static LocalisationFile LoadFromText(string _text, char _separator, BBDictionary<string, StringId> _keys)
        {
            LocalisationFile file = new LocalisationFile();
            // A later line with the same key replaces the earlier text.
            foreach (KeyValuePair<string, string> line in ReadLines(_text, _separator))
            {
                StringId id;
                // Keys known to the translations definition map to its ids. Other keys are parsed
                // or hashed by StringId.
                if (!_keys.TryGetValue(line.Key, out id))
                    id = new StringId(line.Key);
                // The two characters backslash and n become a real line break.
                file.m_catalogue[id] = line.Value.Replace("\\n", "\n");
            }
            return file;
        }

        /// <summary>The key and the text of each line of the text.</summary>
        public static IEnumerable<KeyValuePair<string, string>> ReadLines(string _text, char _separator)
        {
            foreach (string raw in _text.Split('\n'))
            {
                // Handles both LF and CRLF line endings.
                string line = raw.TrimEnd('\r');
                int split = line.IndexOf(_separator);
                // A line with no separator, or with the separator first (an empty key), is
                // skipped. Only the key is trimmed: "A= b" gives key "A" and text " b".
                if (line.Length == 0 || line[0] == '#' || split <= 0)
                    continue;
                yield return new KeyValuePair<string, string>(line.Substring(0, split).Trim(), line.Substring(split + 1));
            }
        }
    }
}
