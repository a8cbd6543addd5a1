using System.Text;
using System.Xml.Linq;
using Database;
using SharedBaseLib.Core;
using SolraDor.Utils;
using UnityEngine;

namespace Assets.Scripts.Mission.Definitions
{
    /// <summary>
    /// Keeps the definitions loaded as content, reads definitions from their data, and lets them go.
    /// </summary>
    public class ContentManager : Singleton<ContentManager>
    {
        private readonly BBDictionary<GameID, Data.IDefinition> m_Loaded = new BBDictionary<GameID, Data.IDefinition>();

        /// <summary>
        /// True while the definition of the game id is loaded.
        /// </summary>
        public bool IsLoaded(GameID _gameID)
        {
            return m_Loaded.ContainsKey(_gameID);
        }

        /// <summary>
        /// Lets the definition go: it is no longer loaded content.
        /// </summary>
        public void Remove(Data.IDefinition _definition, AssetLoadPriority _priority)
        {
            if (_definition == null)
            {
                return;
            }
            m_Loaded.Remove(_definition.GameID);
            DBEntry entry = _definition as DBEntry;
            if (entry != null)
            {
                entry.ClearCache();
            }
        }

        /// <summary>
        /// Reads the definition's values from the first <paramref name="_length"/> bytes (a database entry's XML) into the target, which becomes loaded content.
        /// </summary>
        public void DeserializeBytesWithContext<T>(Data.IDefinition _target, byte[] _buffer, int _length, object _context) where T : class, Data.IDefinition
        {
            DBEntry entry = _target as DBEntry;
            string text = Encoding.UTF8.GetString(_buffer, 0, _length).Trim();
            if (entry == null || !text.StartsWith("<"))
            {
                Debug.LogError("ContentManager@DeserializeBytesWithContext, no entry data for " + typeof(T).Name + ": " + text);
                return;
            }
            using (XmlDataReader reader = new XmlDataReader(XDocument.Parse(text).Root))
            {
                entry.Read(reader);
            }
            m_Loaded[_target.GameID] = _target;
        }
    }
}
