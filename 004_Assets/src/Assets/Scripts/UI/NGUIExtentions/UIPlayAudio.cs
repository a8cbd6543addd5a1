/*
 * Plays one audio controller when a chosen NGUI event happens. Awake takes the controller id from
 * the assigned AudioControllerAsset, or else parses m_guidString. Each NGUI callback compares its
 * event with m_triggerEvent and calls Play. Play creates a single handle from AudioManager on
 * first use and reuses it. Setting AudioController to a different id stops and drops that handle,
 * and OnDestroy stops and unloads it.
 */
using Assets.Scripts.Audio;
using Database;
using UnityEngine;

namespace Assets.Scripts.UI.NGUIExtentions {
    public class UIPlayAudio : MonoBehaviour {
        #region Member Variables

        /// <summary>
        /// Created on the first Play. It is kept until the controller id changes or the component
        /// is destroyed.
        /// </summary>
        private IAudioHandle m_handle;
        private GameID m_audioController;

        [SerializeField] private string m_guidString;
        [SerializeField] private AudioControllerAsset m_audioAsset;

        [SerializeField] private ETriggerEvent m_triggerEvent;
        /// <summary>
        /// Only values above zero are used; Play turns zero or less into full volume.
        /// </summary>
        [SerializeField] private float m_volume;

        [SerializeField] private EPlayType m_playType;

        #endregion

        #region Properties

        public GameID AudioController {
            set {
                // The same id keeps the handle. A different id stops and clears it, so the next
                // Play creates a handle for the new id.
                if (m_audioController != value && m_handle != null) {
                    m_handle.Stop();
                    m_handle = null;
                }
                m_audioController = value;
            }
        }

        public ETriggerEvent TriggerEvent {
            set {
                m_triggerEvent = value;
            }
        }

        public float Volume {
            set {
                m_volume = value;
            }
        }
		
        public EPlayType PlayType {
            set {
                m_playType = value;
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
            if (m_audioAsset != null) {
                // When both the asset and the GUID string are set, the asset's id wins.
                m_audioController = m_audioAsset.GameId;
            }
            else if (!string.IsNullOrEmpty(m_guidString)) {
                m_audioController = new GameID(m_guidString);
            }
		}

        public void Play() {
            // Nothing plays while the id equals GameID.Invalid.
            if (m_audioController == GameID.Invalid) {
                return;
            }
            if (m_handle == null) {
                m_handle = AudioManager.Instance.CreateHandle(m_audioController);
            }
            // PlayIfNotPlaying leaves a sound that is still playing alone. StopAndPlay falls
            // through and restarts it after a Stop.
            if (m_playType == EPlayType.PlayIfNotPlaying && m_handle.IsPlaying) {
                return;
            }
            m_handle.Stop();
            // For example, 0.4 plays at 0.4, while the serialized default of 0 plays at 1.0.
            m_handle.Volume = m_volume > 0.0f ? m_volume : 1.0f;
            m_handle.Play();
        }

        #region NGUI event forwarding

        private void OnClick() {
            if (m_triggerEvent == ETriggerEvent.Click) {
                Play();
            }
		}

        private void OnHover(bool _isHover) {
            // One callback covers both hover directions: true matches HoverIn and false matches
            // HoverOut, so only the chosen direction plays.
            if (m_triggerEvent == (_isHover ? ETriggerEvent.HoverIn : ETriggerEvent.HoverOut)) {
                Play();
            }
		}

        private void OnPress(bool _isPressed) {
            // Press down matches Pressed and release matches Released; the same rule applies to
            // select and deselect below.
            if (m_triggerEvent == (_isPressed ? ETriggerEvent.Pressed : ETriggerEvent.Released)) {
                Play();
            }
		}

        private void OnSelect(bool _isSelected) {
            if (m_triggerEvent == (_isSelected ? ETriggerEvent.Selected : ETriggerEvent.Deselected)) {
                Play();
            }
		}
        #endregion

        private void OnDestroy() {
            // Stopped, unloaded and cleared, so nothing keeps playing from a destroyed component.
            if (m_handle != null) {
                m_handle.Stop();
                m_handle.Unload();
                m_handle = null;
            }
		}
    }
}
