/*
 * Shared unit frame. It has a name label, a portrait, a health bar with a trailing damage bar, and
 * buff icons counted per buff type. Show fills the frame from a normalized health value and a buff
 * list and plays the tween in reverse; Hide plays it forward. Buffs are reference counts indexed
 * by EBuffType, so adds and removes must pair, and each change rebuilds the icon display. Update
 * runs the health animation while one is in progress.
 */
using Assets.Scripts.Mission.UI.LogicInterface;
using Assets.Scripts.UI.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Assets.Scripts.UI.Ingame.Behaviours
{
    public class UIUnitFrameBehaviour : UIBaseBehaviour
    {
        /// <summary>
        /// While this list is null, AddBuff ignores no buff type.
        /// </summary>
        public static readonly List<EBuffType> IgnoredBuffs = null;

        public UITweenHelper TweenHelper;

        public UILabel UnitName;
        /// <summary>
        /// Indexed by buff type. Entries may be null and are then skipped, but the array must be as
        /// long as the highest type that is used.
        /// </summary>
        public UISprite[] BuffsSprite;
        
        public UIPortraitTexture PotraitTexture;

        public UIProgressBar HealthProgressBar;
        public UIProgressBar DamageProgressBar;

        public float BarAnimationDuration;

        /// <summary>
        /// One counter per buff type. An icon is on only while its count is above zero.
        /// </summary>
        private readonly int[] m_buffs = new int[(int)EBuffType.Count];

        /// <summary>
        /// Stored on a 0 to 100 scale. Show converts from the normalized value.
        /// </summary>
        private float m_health;
        private float m_healthHigh;

        protected bool IsInitialized;

        private float m_animateStartTime;
        private bool m_isAnimating = false;

        public float Health
        {
            set
            {
                // Takes a percentage: 40 puts the bar at 0.4.
                HealthProgressBar.value = value  * 0.01f;

                // With no animation running, the start time is 0 and the damage bar snaps to the
                // same value. Otherwise the animation clock restarts from now.
                if (m_animateStartTime == 0f)
                {
                    DamageProgressBar.value = value * 0.01f;
                }
                else
                {
                    StartAnimateHealthChange();
                }

                m_health = value;
            }
        }

        /// <summary>
        /// Empties both bars and clears any animation. Subclasses call this before their own setup.
        /// </summary>
        public virtual void Init()
        {
            DamageProgressBar.value = 0f;
            HealthProgressBar.value = 0f;
            m_animateStartTime = 0f;

            m_isAnimating = false;
        }

        public virtual void Exclude()
        {
        }

        public virtual void Hide()
        {
            TweenHelper.StartFwTween();
        }

        public void SetPortraitData(Texture2D _head, Texture2D _body, Texture2D _bodyMask, Color _bodyColor0, Color _bodyColor1, Vector2 orgSize)
        {
            PotraitTexture.BodyTexture = _body;
            PotraitTexture.BodyMaskTexture = _bodyMask;
            PotraitTexture.HeadTexture = _head;
            PotraitTexture.BodyMainColor = _bodyColor0;
            PotraitTexture.BodySecondaryColor = _bodyColor1;
            PotraitTexture.BackgroundTexture = ResourceLoader.LoadBundleAsset<Texture2D>(BundlePaths.ProfileScreen, AssetPaths.ProfileScreen + orgSize.x + AssetPaths.ProfileScreenBackgroundCustom);
        }

        public virtual void Show(string _name, float _healthNormalized, EBuffType[] _currentBuffs)
        {
            // Health arrives normalized. For example, 0.8 sets both bars to 0.8 and stores 80
            // internally.
            HealthProgressBar.value = _healthNormalized;
            DamageProgressBar.value = _healthNormalized;
            m_health = _healthNormalized * 100f;
            m_healthHigh = _healthNormalized * 100f;
            m_animateStartTime = 0f;

            UnitName.text = _name;

            // Done after the text changes, so anchored layout follows the new name's width.
            UnitName.ResetAndUpdateAnchors();

            // A null buff list keeps the previous counts and icons; a non-null list replaces them.
            if (_currentBuffs != null)
            {
                AddBuffRange(_currentBuffs);
            }

            TweenHelper.StartRvTween();

            IsInitialized = true;
        }

        public void AddBuff(EBuffType _buffType)
        {
            if (IgnoredBuffs != null && IgnoredBuffs.Contains(_buffType))
            {
                return;
            }

            // Counts stack. For example, adding BulletShield twice gives 2, so one RemoveBuff
            // leaves its icon on.
            m_buffs[(int)_buffType]++;

            if (ReferenceEquals(BuffsSprite[(int)_buffType], null) == false)
            {
                if (m_buffs[(int)_buffType] > 0)
                {
                    BuffsSprite[(int)_buffType].gameObject.SetActive(true);
                }
            }

            ReconstructBuffDisplay();
        }

        public void AddBuffRange(EBuffType[] _buffType)
        {
            // Starts from zero, so the array replaces the current buffs. A type listed twice
            // counts twice.
            ClearBuffs();

            for (int i = 0; i < _buffType.Length; i++)
            {
                AddBuff(_buffType[i]);
            }

            ReconstructBuffDisplay();
        }

        public void RemoveBuff(EBuffType _buffType)
        {
            if ((int)_buffType >= m_buffs.Length)
            {
                Log.Warning(LogTag.UI, "Wrong buff passed:" + _buffType.ToString());
                return;
            }

            // Removing a type whose count is 0 takes it to -1. One later AddBuff brings it back to
            // 0 only, so the icon stays hidden.
            m_buffs[(int)_buffType]--;

            if (m_buffs[(int)_buffType] <= 0)
            {
                if (ReferenceEquals(BuffsSprite[(int)_buffType], null) == false)
                {
                    BuffsSprite[(int)_buffType].gameObject.SetActive(false);
                }
            }

            ReconstructBuffDisplay();
        }

        public void ClearBuffs()
        {
            for (int i = 0; i < m_buffs.Length; i++)
            {
                m_buffs[i] = 0;
            }

            for (int i = 0; i < BuffsSprite.Length; i++)
            {
                if (ReferenceEquals(BuffsSprite[i], null) == false)
                {
                    BuffsSprite[i].gameObject.SetActive(false);
                }
            }
        }

        void Update()
        {
            /// Health bar animation of a few seconds.
            if (m_animateStartTime != 0f || m_isAnimating == true)
            {
                // While animating, the damage bar follows the stored health on every frame.
                SetProgress(m_health, DamageProgressBar);

                AnimateHealthChange();
            }
        }

        private void StartAnimateHealthChange()
        {
            m_animateStartTime = Time.time;

            m_isAnimating = true;
        }

        private void AnimateHealthChange()
        {
            // The animation ends once the stored health is at or below the health bar's value. For
            // example, with the bar at 0.5 and stored health 50, it ends on the first frame.
            // Otherwise it stops when BarAnimationDuration has passed.
            float maxHealth = HealthProgressBar.value * 100f;

            bool HealthBarAnimationEnded = m_health <= maxHealth;
            if (HealthBarAnimationEnded)
            {
                m_isAnimating = false;
                m_animateStartTime = 0f;
                return;
            }

            if (Time.time - m_animateStartTime > BarAnimationDuration)
            {
                StopAnimateHealthChange();
                return;
            }
        }

        private void StopAnimateHealthChange()
        {
            m_isAnimating = false;
            m_animateStartTime = 0f;
        }

        private void ReconstructBuffDisplay()
        {
            var usedBuffs = new List<Assets.Scripts.Mission.UI.LogicInterface.EBuffType>();

            // Types are visited in enum order. Once Attacking has been given a slot, every later
            // active type is skipped.
            for (int i = 0; i < (int)EBuffType.Count; i++)
            {
                if (m_buffs[i] > 0)
                {
                    bool skipBuffUpdate = false;
                    if (usedBuffs.Contains(EBuffType.Attacking) == true)
                    {
                        skipBuffUpdate = true;
                    }

                    if (skipBuffUpdate == false && ReferenceEquals(BuffsSprite[i], null) == false)
                    {
                        SetBuffIcon((Assets.Scripts.Mission.UI.LogicInterface.EBuffType)i, BuffsSprite[i]);
                        usedBuffs.Add((Assets.Scripts.Mission.UI.LogicInterface.EBuffType)i);
                    }
                }
            }
        }

        private void SetBuffIcon(Assets.Scripts.Mission.UI.LogicInterface.EBuffType _buffType, UISprite _buffSprite)
        {
            switch (_buffType)
            {
                case EBuffType.BulletShield:
					_buffSprite.spriteName = "hud_uf_buff_shieldbullet";
                    return;
                case EBuffType.MeleeShield:
					_buffSprite.spriteName = "hud_uf_buff_shieldmelee";
                    return;
                case EBuffType.InfiniteAmmo:
					_buffSprite.spriteName = "hud_uf_buff_infiniteammo";
                    return;
                case EBuffType.InfiniteGranade:
					_buffSprite.spriteName = "hud_uf_buff_infinitegrenade";
                    return;
                case EBuffType.Undetectable:
					_buffSprite.spriteName = "hud_uf_buff_undetectable";
                    return;
                case EBuffType.Invincible:
					_buffSprite.spriteName = "hud_uf_buff_invincible";
                    return;
                case EBuffType.OneShotkill:
					_buffSprite.spriteName = "hud_uf_buff_oneshotkill";
                    return;
                case EBuffType.Attacking:
					_buffSprite.spriteName = "hud_uf_buff_sword";
                    // Attacking also raises its sprite's depth to 25. The three zone states share
                    // one warning marker, and any other type keeps its sprite.
                    _buffSprite.depth = 25;
                    return;
                case EBuffType.InNonCombatZone:
					_buffSprite.spriteName = "hud_uf_warning_marker2";
                    return;
                case EBuffType.ExitZoneCountdown:
					_buffSprite.spriteName = "hud_uf_warning_marker2";
                    return;
                case EBuffType.OutsideMap:
					_buffSprite.spriteName = "hud_uf_warning_marker2";
                    return;
                default:
                    return;
            }
        }

        private void SetProgress(float _health, UIProgressBar _progressBar)
        {
            // The *= changes only the local copy, turning 0 to 100 into 0 to 1 for the bar.
            _progressBar.value = (_health *= 0.01f);
        }
    }
}
