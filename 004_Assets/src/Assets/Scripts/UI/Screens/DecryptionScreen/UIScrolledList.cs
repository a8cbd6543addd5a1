/*
 * Shows a circular list of resource types as portraits: the current entry in the middle, the
 * previous one in the up portrait, the next one in the down portrait, plus two support portraits
 * that mirror those two. Setting List, and each OnCurrentTypeChanged from UIDecryptionData, clamps
 * m_head, recomputes the neighbor indices and reloads the portraits. OnUp and OnDown play the
 * scale tweens and shift all three indices by one with wraparound, while SelectIndex jumps
 * straight to an index and writes the new category back to the data. Initialize must run before
 * the object is enabled, because OnEnable subscribes to audio events through the data.
 */
namespace Assets.Scripts.UI.Screens.DecryptionScreen
{
    using System.Collections.Generic;
    using Assets.Scripts.UI.Network;
    using AcierProtocol;
    using Assets.Scripts.UI.Interfaces;
    using Assets.Scripts.UI.SocialScreen;
    using UnityEngine;
    using System;

    public partial class UIScrolledList : MonoBehaviour, IInitialized<UIDecryptionData>
    {
        /// <summary>
        /// Seconds used by the container slide in Refresh and by each scale tween in PlayTweens.
        /// </summary>
        private const float duration = 0.4f;
        private const float delay = 0f;

        [SerializeField]
        private UIButton m_upButton;

        [SerializeField]
        private UIButton m_downButton;

        [SerializeField]
        private UIPortraitTexture m_mainTexture;

        [SerializeField]
        private UIPortraitTexture m_upTexture;

        [SerializeField]
        private UIPortraitTexture m_downTexture;

        [SerializeField]
        private UIPortraitTexture m_topSupportTexture;

        [SerializeField]
        private UIPortraitTexture m_bottomSupportTexture;

        [SerializeField]
        private GameObject m_top;

        [SerializeField]
        private GameObject m_bottom;

        /// <summary>
        /// EnableScrolling overwrites this on each list update, so the Inspector value only holds
        /// until then. When it is true the up and down portraits show; otherwise the support
        /// portraits show.
        /// </summary>
        [SerializeField]
        private bool m_wrapped;

        /// <summary>
        /// ConfigureTweens slides this container and Refresh moves it back to the origin.
        /// </summary>
        [SerializeField]
        private TweenPosition m_ImageContainer;
        
        [SerializeField]
        private TweenScale m_mainTextureScale; 
        
        [SerializeField]
        private TweenScale m_topTextureScale; 
        
        [SerializeField]
        private TweenScale m_bottomTextureScale; 
        
        [SerializeField]
        private UISprite m_backgroundImageBottom;

        [SerializeField]
        private UISprite m_backgroundImageTop;
        
        [SerializeField]
        private TweenAlpha m_glowTween;
        
        private UIDecryptionData m_data;

        /// <summary>
        /// OnDataUpdated ignores a null or empty list, but the index steppers divide by its count.
        /// </summary>
        private List<EResourceType> m_list;

        /// <summary>
        /// Index of the centered entry; m_next and m_prev are kept one after and one before it,
        /// modulo the count.
        /// </summary>
        private int m_head;

        private int m_next;
        
        private int m_prev;
        
        private bool canPress;

        private enum Edirection
        {
            Next,
            Previous,
        }

        public void Initialize(UIDecryptionData _data)
        {
            m_data = _data;
            m_data.OnCurrentTypeChanged += OnDataUpdated;
        }

        public void Clear()
        {
            m_data.OnCurrentTypeChanged -= OnDataUpdated;
            // The audio subscription is also dropped here, because OnDisable and OnDestroy find
            // m_data null after Clear and can no longer reach the aggregator.
            m_data.eventAggregator.Forget<AudioEvent>(OnAudioEvent);
            m_data = null;
        }
        
        public void Refresh()
        {
            TweenPosition.Begin(this.m_ImageContainer.gameObject, duration, new Vector3(0.0f, 0.0f, 0.0f), true);
        }

        /// <summary>
        /// Setting a list re-centers at once; a shorter list pulls m_head back into range.
        /// </summary>
        public List<EResourceType> List
        {
            set
            {
                m_list = value;
                OnDataUpdated();
            }
        }

        private void OnEnable()
        {
            m_data.eventAggregator.Listen<AudioEvent>(OnAudioEvent);
        }
        
        /// <summary>
        /// Disable and destroy both unsubscribe, with a guard for data that Clear has already
        /// dropped.
        /// </summary>
        private void OnDisable()
        {
            if (m_data != null)
                m_data.eventAggregator.Forget<AudioEvent>(OnAudioEvent);
        }
        
        private void OnDestroy()
        {
            if (m_data != null)
                m_data.eventAggregator.Forget<AudioEvent>(OnAudioEvent);
        }

        /// <summary>
        /// Logs each missing reference it checks; the support textures, the tweens and the
        /// container are not checked.
        /// </summary>
        private void Awake()
        {
            if (m_upButton == null)
            {
                Debug.LogError("upButton not assigned");
            }

            if (m_downButton == null)
            {
                Debug.LogError("downButton not assigned");
            }

            if (m_mainTexture == null)
            {
                Debug.LogError("mainTexture not assigned");
            }

            if (m_upTexture == null)
            {
                Debug.LogError("upTexture not assigned");
            }

            if (m_downTexture == null)
            {
                Debug.LogError("downTexture not assigned");
            }

            if (m_top == null)
            {
                Debug.LogError("top not assigned");
            }

            if (m_bottom == null)
            {
                Debug.LogError("bottom not assigned");
            }
        }

        /// <summary>
        /// Scrolling is on only with more than three entries. With exactly three, for example, the
        /// buttons are disabled and m_wrapped is false, although prev and next still wrap around.
        /// </summary>
        private void UpdateList()
        {
            bool enabled = (m_list.Count > 3);
            EnableScrolling(enabled);

            m_mainTexture.UpdateData(m_list[m_head].ToString());
            // Each portrait gets the entry's enum name as data and a texture asset id whose number
            // is the enum's integer value.
            m_mainTexture.AssetId = new BaseAssetID { Id = (int)m_list[m_head], Category = Brick.Environment.eBaseAssetCategory.Texture };
            m_upTexture.UpdateData(m_list[m_prev].ToString());
            m_upTexture.AssetId = new BaseAssetID { Id = (int)m_list[m_prev], Category = Brick.Environment.eBaseAssetCategory.Texture };
            m_downTexture.UpdateData(m_list[m_next].ToString());
            m_downTexture.AssetId = new BaseAssetID { Id = (int)m_list[m_next], Category = Brick.Environment.eBaseAssetCategory.Texture };
            // The top support portrait shows the same entry as the down portrait, and the bottom
            // support portrait the same as the up portrait.
            m_topSupportTexture.AssetId = new BaseAssetID { Id = (int)m_list[m_next], Category = Brick.Environment.eBaseAssetCategory.Texture };
            m_topSupportTexture.UpdateData(m_list[m_next].ToString());
            m_bottomSupportTexture.AssetId = new BaseAssetID { Id = (int)m_list[m_prev], Category = Brick.Environment.eBaseAssetCategory.Texture };
            m_bottomSupportTexture.UpdateData(m_list[m_prev].ToString());
        }

        private void EnableScrolling(bool _enabled)
        {
            m_upButton.isEnabled = _enabled;
            m_downButton.isEnabled = _enabled;
            m_wrapped = _enabled;
        }

        /// <summary>
        /// The center portrait shrinks from full size to three quarters, while the portrait moving
        /// in grows from three quarters to full: the top one when going up, the bottom one when
        /// going down. The tweens are then enabled so they run.
        /// </summary>
        private void PlayTweens(bool _up)
        {
            m_mainTextureScale.from = Vector3.one;
            m_mainTextureScale.to = Vector3.one * .75f;
            m_mainTextureScale.duration = duration;

            if (_up == true)
            {
                m_topTextureScale.from = Vector3.one * .75f;
                m_topTextureScale.to = Vector3.one;
                m_topTextureScale.duration = duration;
            }
            else
            {
                m_bottomTextureScale.from = Vector3.one * .75f;
                m_bottomTextureScale.to = Vector3.one;
                m_bottomTextureScale.duration = duration;
            }

            m_mainTextureScale.enabled = true;

            if (_up == true)
            {
                m_topTextureScale.enabled = true;
            }
            else
            {
                m_bottomTextureScale.enabled = true;
            }
        }

        /// <summary>
        /// Rewinds all three scale tweens, so a jump made by SelectIndex shows no half-finished
        /// scaling.
        /// </summary>
        private void ResetTweens()
        {
            m_mainTextureScale.ResetToBeginning();
            m_topTextureScale.ResetToBeginning();
            m_bottomTextureScale.ResetToBeginning();
        }

        /// <summary>
        /// The slide distance is 1.625 times the height of the container's texture, downward when
        /// going up and upward when going down. For example, a height of 200 gives 150 + 175 = 350
        /// units. SetStartToCurrentValue then replaces the start with the current position, so a
        /// slide begun mid-way continues from where it is.
        /// </summary>
        private void ConfigureTweens(bool _up)
        {
            var height = m_ImageContainer.GetComponent<UITexture>().height;
            Vector3 from = new Vector3(0.0f, 0.0f, 0.0f);
            Vector3 to;

            if (_up == true)
            {
                to = new Vector3(0.0f, -(height * .75f) - (height * .875f), 0.0f);
                m_ImageContainer.from = from;
                m_ImageContainer.to = to;
                m_ImageContainer.SetStartToCurrentValue();
                m_ImageContainer.duration = .4f;
            }
            else 
            {
                to = new Vector3(0.0f, (height * .75f) + (height * .875f), 0.0f);
                m_ImageContainer.from = from;
                m_ImageContainer.to = to;
                m_ImageContainer.SetStartToCurrentValue();
                m_ImageContainer.duration = .4f;
            }

            m_ImageContainer.enabled = true;
        }
        
        /// <summary>
        /// Going up selects the previous entry; OnDataUpdated then recomputes prev and next from
        /// the new head and reloads the portraits.
        /// </summary>
        private void OnUp()
        {
            this.PlayTweens(true);
            SelectPreviousIndex();
            OnDataUpdated();
        }
        
        private void SelectPreviousIndex()
        {
            // Adding the count before the modulo keeps the index non-negative: head 0 of 4 becomes
            // (0 - 1 + 4) % 4 = 3.
            m_head = (m_head - 1 + GetCount()) % GetCount();
            m_prev = (m_prev - 1 + GetCount()) % GetCount();
            m_next = (m_next - 1 + GetCount()) % GetCount();
        }
        
        private void SelectNextIndex()
        {
            // At the end of the list the index wraps: head 3 of 4 becomes 0.
            m_head = (m_head + 1) % GetCount();
            m_prev = (m_prev + 1) % GetCount();
            m_next = (m_next + 1) % GetCount();
        }

        private void OnDown()
        {
            this.PlayTweens(false);
            SelectNextIndex();
            OnDataUpdated();
        }
        
        /// <summary>
        /// Does nothing when the index is already the head, unless _force is set. For index 2 of 5:
        /// next = 3 and prev = (5 + (2 - 1)) % 5 = 1. For index 0: next is 1 and prev is 4. The
        /// increment and the decrement cancel out, so prev is computed from the original index.
        /// </summary>
        private void SelectIndex(int _index, bool _force = false)
        {
            if (!_force && _index == m_head)
            {
                return;
            }

            m_head = _index;
            m_next = (++_index) % GetCount();
            m_prev = (GetCount() + (--_index - 1)) % GetCount();
            // Stores the entry now at the head as the data's Category.
            m_data.Category = m_list[m_head];
            UpdateTexturesImmediately();
            this.ResetTweens();
        }
        
        /// <summary>
        /// With wrapping on, the up and down portraits show and the support pair is hidden; without
        /// wrapping it is the other way round.
        /// </summary>
        private void UpdateTexturesImmediately()
        {
            UpdateTexture(m_mainTexture, m_list[m_head]);
            UpdateTexture(m_upTexture, m_list[m_prev]);
            UpdateTexture(m_downTexture, m_list[m_next]);
            UpdateTexture(m_topSupportTexture, m_list[m_next]);
            UpdateTexture(m_bottomSupportTexture, m_list[m_prev]);

            ToggleTexture(m_upTexture, m_wrapped == true);
            ToggleTexture(m_downTexture, m_wrapped == true);
            ToggleTexture(m_topSupportTexture, m_wrapped == false);
            ToggleTexture(m_bottomSupportTexture, m_wrapped == false);
        }
        
        private void UpdateTexturesDelayed()
        {
            UpdateTexture(m_mainTexture, m_list[m_head]);
            UpdateTexture(m_upTexture, m_list[m_prev]);
            UpdateTexture(m_downTexture, m_list[m_next]);
            UpdateTexture(m_topSupportTexture, m_list[m_next]);
            UpdateTexture(m_bottomSupportTexture, m_list[m_prev]);

            ToggleTexture(m_upTexture, m_wrapped == true);
            ToggleTexture(m_downTexture, m_wrapped == true);
            ToggleTexture(m_topSupportTexture, m_wrapped == false);
            ToggleTexture(m_bottomSupportTexture, m_wrapped == false);
        }
        
        /// <summary>
        /// The asset id number is always the enum's integer value in the texture category, and the
        /// display data is the enum's name.
        /// </summary>
        private void UpdateTexture(UIPortraitTexture _texture, EResourceType _resource)
        {
            _texture.UpdateData(_resource.ToString());
            _texture.AssetId = new BaseAssetID { Id = (int)_resource, Category = Brick.Environment.eBaseAssetCategory.Texture };
        }

        private void ToggleTexture(UIPortraitTexture _texture, bool _show)
        {
            _texture.gameObject.SetActive(_show == true);
        }

        private int GetCount()
        {
            return m_list.Count;
        }

        /// <summary>Shows the list around the chosen entry again.</summary>
        private void OnDataUpdated()
        {
            if (m_list == null || m_list.Count == 0)
                return;

            // A list that shrank pulls the head to its last entry: head 5 with 3 entries becomes
            // 2, giving next 0 and prev 1. With a single entry, all three indices are 0.
            m_head = Mathf.Clamp(m_head, 0, m_list.Count - 1);
            m_next = (m_head + 1) % m_list.Count;
            m_prev = (m_head - 1 + m_list.Count) % m_list.Count;
            UpdateList();
        }

        /// <summary>The buttons may be pressed again once the screen's sound has finished.</summary>
        private void OnAudioEvent(AudioEvent _event)
        {
            canPress = _event.Finished;
        }
    }
}
