/*
 * Defines a pooled combat annotation: a MonoBehaviour, through ICombatAnnotation, that holds a
 * TextMesh and a Renderer. Each annotation also keeps its own target entity, creation time, icon
 * material, scaling and whether its position was set. The static prefab, pool object and instance
 * list belong to the class, so every CombatAnnotation shares them. Preload and Unload are static
 * and are called on the class rather than on one annotation.
 */
using SharedBaseLib.Core;
using UnityEngine;

namespace Assets.Scripts.Mission.UI.Combat
{
    public class CombatAnnotation : ICombatAnnotation
    {
        public enum Type
        {
            Icon,
            Damage,
            CriticalDamage,
            Heal,
            Timer
        }

        private const float PositionZ = 30.0f;

        private static Object Prefab;
        private static GameObject Pool = null;
        private static BBList<CombatAnnotation> Instances;

        private static int ReferenceIconSize;
        private static int TintColorId;

        private Assets.Scripts.Mission.Logic.IGameEntity m_target;

        private bool m_destroyMaterialText;
        private bool m_destroyMaterialIcon;

        private float m_creationTime;

        private IconMaterial m_iconMaterial;

        private float m_screenScale;
        private float m_fontScale;

        private bool m_positionInitialized;

        /// <summary>
        /// Unity serializes public fields, so these can be assigned in the inspector or on the
        /// prefab.
        /// </summary>
        public TextMesh m_text;
        public Renderer m_icon;

        public CombatAnnotation()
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

        private void ResetToNumber(float _initialValue, Type _type)
        {
        }

        private void ResetToIcon(IconMaterial _icon)
        {
        }

        public void SetIcon(IconMaterial _icon)
        {
        }

        private void OnDestroy()
        {
        }

        /// <summary>
        /// Unity calls LateUpdate every frame, after all Update calls, while the component is
        /// enabled.
        /// </summary>
        private void LateUpdate()
        {
        }

        private float Alpha
        {
            set
            {
            }
        }

        private void UpdateScale(float _scale = 1.0f)
        {
        }

        private static void DestroySafe(Object _object)
        {
        }
    }
}
