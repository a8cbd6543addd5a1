/*
 * Defines a pooled health bar annotation: a MonoBehaviour, through ICombatAnnotation, built from
 * three public game objects for the background, the bar and the hit bar. Static state belongs to
 * the class and is shared by all HealthBar instances: the prefab, the pool object, the instance
 * list and the reference size arrays. Each bar keeps its own target entity, scale, current and
 * previous percentage with the time of the change, fade-out time and creation time.
 */
using UnityEngine;
using System;
using Assets.Scripts.Mission.Logic;
using Assets.Scripts.Mission.Logic.Combat;
using SharedBaseLib.Core;

namespace Assets.Scripts.Mission.UI.Combat
{
    public class HealthBar : ICombatAnnotation
    {
        private const float FadeTime = 1.0f;

        private static readonly float[] ReferenceBgSize;
        private static readonly float[] ReferenceBarSize;
        private static readonly float[] ReferenceBarOffset;

        private static UnityEngine.Object Prefab;
        private static GameObject Pool = null;
        private static BBList<HealthBar> Instances;

        private float m_scale;

        private float m_healthBarPercentage;
        private float m_healthBarPercentageOld;
        private float m_healthBarPercentageChangeTime;

        private IGameEntity m_target;
        private float m_fadeOutTime;

        private float m_creationTime;

        private bool m_destroyMaterials;

        public GameObject m_background;
        public GameObject m_bar;
        public GameObject m_barHit;

        public HealthBar()
        {
        }

        public static void Preload()
        {
        }

        public static void Unload()
        {
        }

        public override void Release()
        {
        }

        public void FadeOut()
        {
        }

        private void Reset(float _initialValue)
        {
        }

        private void OnDestroy()
        {
        }

        private void LateUpdate()
        {
        }

        private void UpdateScale()
        {
        }

        public float HealthBarPercentage
        {
            set
            {
            }
        }

        private Vector3 Position3d
        {
            set
            {
            }
        }

        /// <summary>
        /// This overload takes only the alpha value; the static overload below also takes the game
        /// object to apply it to.
        /// </summary>
        private void SetAlpha(float _alpha)
        {
        }

        private static void SetAlpha(GameObject _obj, float _value)
        {
        }
    }
}
