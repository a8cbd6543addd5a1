using Assets.Scripts.Audio;
using Database;
using UnityEngine;

namespace Assets.Scripts.UI.NGUIExtentions {
    public class UIPlayAudio : MonoBehaviour {
        #region Member Variables

        private IAudioHandle m_handle;
        private GameID m_audioController;

        [SerializeField] private string m_guidString;
        [SerializeField] private AudioControllerAsset m_audioAsset;

        [SerializeField] private ETriggerEvent m_triggerEvent;
        [SerializeField] private float m_volume;

        [SerializeField] private EPlayType m_playType;

        #endregion

        #region Properties

        public GameID AudioController {
            set {
            }
        }

        public ETriggerEvent TriggerEvent {
            set {
            }
        }

        public float Volume {
            set {
            }
        }
		
        public EPlayType PlayType {
            set {
            }
        }

        #endregion

        #region Enums

        public enum EPlayType
        {
            StopAndPlay,
            PlayIfNotPlaying
        }

        public enum ETriggerEvent {
            Click,
            HoverIn,
            HoverOut,
            Pressed,
            Released,
            Selected,
            Deselected
        }

        #endregion

        private void Awake() {
		}

        public void Play() {
        }

        #region NGUI event forwarding

        private void OnClick() {
		}

        private void OnHover(bool _isHover) {
		}

        private void OnPress(bool _isPressed) {
		}

        private void OnSelect(bool _isSelected) {
		}
        #endregion

        private void OnDestroy() {
		}
    }
}
