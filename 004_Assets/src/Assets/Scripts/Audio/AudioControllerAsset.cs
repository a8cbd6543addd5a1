using Database;
using UnityEngine;

namespace Assets.Scripts.Audio
{
    public class AudioControllerAsset : ScriptableObject
    {
        [SerializeField]
        private string m_guidString;
        
        private GameID m_gameId = GameID.Invalid;

        /// <summary> The id of the audio controller the asset stands for. </summary>
        public GameID GameId
        {
            get
            {
                // Parsed on first access and cached. While the string is empty the id stays
                // Invalid, and the check is repeated on each access.
                if (m_gameId == GameID.Invalid && !string.IsNullOrEmpty(m_guidString))
                {
                    m_gameId = new GameID(m_guidString);
                }
                return m_gameId;
            }
        }

    }
}
