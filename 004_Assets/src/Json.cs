/*
 * Parses JSON text by recursive descent over one shared cursor. Deserialize makes a Parser, asks
 * it for a single value, and accepts it only if nothing but whitespace follows. TryParseValue
 * picks a reader from the first non-whitespace character, and the object and array readers call it
 * again for each item, so nesting is handled by recursion. Every reader moves m_index past what it
 * consumed and returns false at the first malformed or truncated input, which makes Deserialize
 * return null.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Text;

/// <summary>
/// Reads JSON text into plain objects, as MiniJSON does: objects become Dictionary&lt;string, object&gt;, arrays
/// List&lt;object&gt;, numbers long or double, and true, false and null themselves.
/// </summary>
public static class Json
{
    /// <summary>The value the text holds, or null when it is not valid JSON.</summary>
    public static object Deserialize(string _json)
    {
        if (_json == null)
            return null;

        Parser parser = new Parser(_json);
        object value;
        // A failure at any depth of the recursion comes up here as false, and the partly built
        // value is dropped.
        if (!parser.TryParseValue(out value))
            return null;

        parser.SkipWhitespace();
        // Trailing text makes the whole input invalid: for "1 2" the value 1 is read, the cursor
        // stops on '2', and null is returned.
        return parser.AtEnd ? value : null;
    }

    private sealed class Parser
    {
        private readonly string m_json;
        /// <summary>
        /// The cursor shared by all readers: each one starts with it on its first character and
        /// leaves it just past what it read.
        /// </summary>
        private int m_index;

        public Parser(string _json)
        {
            m_json = _json;
        }

        public bool AtEnd
        {
            get { return m_index >= m_json.Length; }
        }

        public void SkipWhitespace()
        {
            while (!AtEnd && char.IsWhiteSpace(m_json[m_index]))
                m_index++;
        }

        public bool TryParseValue(out object _value)
        {
            _value = null;
            SkipWhitespace();
            if (AtEnd)
                return false;

            char c = m_json[m_index];
            if (c == '{')
                return TryParseObject(out _value);
            if (c == '[')
                return TryParseArray(out _value);
            if (c == '"')
            {
                string text;
                bool ok = TryParseString(out text);
                _value = text;
                return ok;
            }
            // The number reader takes any run of number characters and lets TryParse decide
            // whether they form a number.
            if (c == '-' || char.IsDigit(c))
                return TryParseNumber(out _value);
            // Only the prefix is compared, so "trueX" consumes "true" and the leftover 'X' fails
            // later at a separator or at the end check.
            if (TryWord("true"))
            {
                _value = true;
                return true;
            }
            if (TryWord("false"))
            {
                _value = false;
                return true;
            }
            // A matched null succeeds with _value still null from the start; any other word
            // returns false.
            return TryWord("null");
        }

        private bool TryWord(string _word)
        {
            // Near the end of the text the compared part is shorter than the word, so a truncated
            // "tru" does not match.
            if (string.CompareOrdinal(m_json, m_index, _word, 0, _word.Length) != 0)
                return false;
            m_index += _word.Length;
            return true;
        }

        private bool TryParseObject(out object _value)
        {
            Dictionary<string, object> table = new Dictionary<string, object>();
            _value = table;
            m_index++;
            SkipWhitespace();
            if (!AtEnd && m_json[m_index] == '}')
            {
                m_index++;
                return true;
            }

            while (true)
            {
                SkipWhitespace();
                string key;
                // Keys must be strings, so a trailing comma such as {"a":1,} fails here on the
                // '}'.
                if (AtEnd || m_json[m_index] != '"' || !TryParseString(out key))
                    return false;

                SkipWhitespace();
                if (AtEnd || m_json[m_index] != ':')
                    return false;
                m_index++;

                object item;
                if (!TryParseValue(out item))
                    return false;
                // With duplicate keys the later value overwrites the earlier one.
                table[key] = item;

                SkipWhitespace();
                if (AtEnd)
                    return false;
                // The separator is consumed; after a ',' the loop expects another key.
                char c = m_json[m_index++];
                if (c == '}')
                    return true;
                if (c != ',')
                    return false;
            }
        }

        private bool TryParseArray(out object _value)
        {
            List<object> array = new List<object>();
            _value = array;
            m_index++;
            SkipWhitespace();
            if (!AtEnd && m_json[m_index] == ']')
            {
                m_index++;
                return true;
            }

            while (true)
            {
                object item;
                // A trailing comma such as [1,] fails here, because ']' starts no value.
                if (!TryParseValue(out item))
                    return false;
                array.Add(item);

                SkipWhitespace();
                if (AtEnd)
                    return false;
                char c = m_json[m_index++];
                if (c == ']')
                    return true;
                if (c != ',')
                    return false;
            }
        }

        private bool TryParseString(out string _text)
        {
            StringBuilder builder = new StringBuilder();
            _text = null;
            m_index++;
            while (!AtEnd)
            {
                char c = m_json[m_index++];
                if (c == '"')
                {
                    _text = builder.ToString();
                    return true;
                }
                if (c != '\\')
                {
                    builder.Append(c);
                    continue;
                }
                // A backslash as the last character leaves the string unterminated.
                if (AtEnd)
                    return false;

                char escaped = m_json[m_index++];
                switch (escaped)
                {
                    case 'b': builder.Append('\b'); break;
                    case 'f': builder.Append('\f'); break;
                    case 'n': builder.Append('\n'); break;
                    case 'r': builder.Append('\r'); break;
                    case 't': builder.Append('\t'); break;
                    case 'u':
                        int code;
                        if (m_index + 4 > m_json.Length || !int.TryParse(m_json.Substring(m_index, 4), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out code))
                            return false;
                        builder.Append((char)code);
                        m_index += 4;
                        break;
                    // Other escapes such as \" \\ and \/ give the escaped character itself.
                    default: builder.Append(escaped); break;
                }
            }
            // The text ended before the closing quote.
            return false;
        }

        private bool TryParseNumber(out object _value)
        {
            int start = m_index;
            // The run is greedy, so "1-2" is collected whole and then fails both parses.
            while (!AtEnd && "+-0123456789.eE".IndexOf(m_json[m_index]) >= 0)
                m_index++;

            string number = m_json.Substring(start, m_index - start);
            long integer;
            // "42" becomes long 42; "4.2" and "1e3" become doubles; "99999999999999999999"
            // overflows long and falls through to double.
            if (number.IndexOfAny(new[] { '.', 'e', 'E' }) < 0 && long.TryParse(number, NumberStyles.Integer, CultureInfo.InvariantCulture, out integer))
            {
                _value = integer;
                return true;
            }

            double real;
            bool ok = double.TryParse(number, NumberStyles.Float, CultureInfo.InvariantCulture, out real);
            // When the double parse fails too, false is returned with _value set to 0.
            _value = real;
            return ok;
        }
    }
}
