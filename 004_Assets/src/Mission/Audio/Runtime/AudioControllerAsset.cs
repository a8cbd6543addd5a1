using Database;
using UnityEngine;

namespace Assets.Scripts.Audio
{
    public class AudioControllerAsset : ScriptableObject
    {
        [SerializeField]
        private string m_guidString;
        
        private GameID m_gameId = GameID.Invalid;

    }
}
