using Database;
using UnityEngine;

namespace Assets.Scripts.Audio
{
    /// <summary>
    /// The audio controllers of the game's global sounds, as set on the object that carries it.
    /// </summary>
    public class GameSoundManager : MonoBehaviour
    {
        private static GameSoundManager s_instance;

        [SerializeField]
        private GameID m_earthSpinAudio;

        public static GameSoundManager Instance
        {
            get
            {
                if (s_instance == null)
                {
                    s_instance = FindObjectOfType<GameSoundManager>() ?? new GameObject("GameSoundManager").AddComponent<GameSoundManager>();
                }
                return s_instance;
            }
        }

        public GameID EarthSpinAudio
        {
            get { return m_earthSpinAudio; }
        }
    }
}
