/*
 * Holds three integers, neutral, male and female, filled from a string-keyed dictionary whose
 * values arrive as strings. A missing key aborts the read with an IOException whose message starts
 * with "LangKey: ".
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Assets.Scripts.Network.Model
{
    public class LangKey : IJsonExternizable
    {
        int m_Neutral;
        int m_Male;
        int m_Female;

        public LangKey()
        {
        }

        public int Neutral
        {
            set { m_Neutral = value; }
        }

        public int Male
        {
            set { m_Male = value; }
        }

        public int Female
        {
            set { m_Female = value; }
        }

        private void throwIOException(string message)
        {
           throw new System.IO.IOException("LangKey: " + message);
        }

        /// <summary>
        /// Reads NEUTRAL, MALE and FEMALE in that order and stops at the first missing key, so
        /// fields read before it keep their new values. Each value is cast to string before
        /// parsing: "12" gives 12, a null string gives 0, and a boxed number fails the cast.
        /// </summary>
        public void ReadExternal(Dictionary<string, object> _data)
        {
            if (_data.ContainsKey("NEUTRAL") == false)
            {
                throwIOException("Missing NEUTRAL");
            }
            else
            {
                m_Neutral = Convert.ToInt32((string)_data["NEUTRAL"]);
            }

            if (_data.ContainsKey("MALE") == false)
            {
                throwIOException("Missing MALE");
            }
            else
            {
                m_Male = Convert.ToInt32((string)_data["MALE"]);
            }

            if (_data.ContainsKey("FEMALE") == false)
            {
                throwIOException("Missing FEMALE");
            }
            else
            {
                m_Female = Convert.ToInt32((string)_data["FEMALE"]);
            }
        }

        /// <summary>
        /// The string overload always throws, so data can only come in through the dictionary
        /// overload.
        /// </summary>
        public void ReadExternal(string _data)
        {
            throw new System.NotSupportedException();
        }

        public void WriteExternal(out string _data)
        {
            _data = JsonConvert.SerializeObject(this);
        }
    }
}
