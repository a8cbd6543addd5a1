/*
 * Component that runs a load animation in a container while something loads. It holds animation
 * definitions from the inspector, a static list of managers and pools of pooled objects keyed by
 * float sizes. StartAnimation sets the animating flag, and FinishAnimation and StopAnimation both
 * clear it. SetupRotationOffset stores the offset the shown object is turned by. Each load object
 * is wrapped in a LoadAnimWrapper that holds its info and the definition it is shown with.
 * DescendingFloatComparer orders floats largest first, as DescendingOrder does for definitions.
 */
using System;
using System.Collections;
using UnityEngine;
using System.Collections.Generic;

using Database;
using Mission;
using SharedBaseLib;
using SharedBaseLib.Core;

namespace Assets.Scripts.UI.Loading
{
    public class LoadAnimationManager : MonoBehaviour
    {
        #region Constants

        /// <summary>
        /// Resource path of the manager's prefab.
        /// </summary>
        private const string LoadAnimationManagerPrefab = "UI/Animus/Widgets/LoadAnimationManager";

        #endregion

        #region Structs

        /// <summary>
        /// Wraps the widget being loaded. The field is readonly and set only by the constructor, so
        /// a default-constructed value holds a null widget.
        /// </summary>
        public struct SLoadObjectInfo
        {
            private readonly UIWidget m_loadObject;

            public SLoadObjectInfo(UIWidget _object)
            {
                m_loadObject = _object;
            }
        }

        #endregion

        [SerializeField]
        private List<LoadAnimationDefinition> m_prefabDefs;

        [HideInInspector]
        [SerializeField]
        private bool m_isOverridden;

        /// <summary>
        /// Static, so it is shared by every manager, and null until assigned.
        /// </summary>
        private static BBList<LoadAnimationManager> m_managers = null;

        private readonly List<LoadAnimWrapper> m_loadAnims;

        private class PoolObject
        {
            public PoolObject(LoadAnimationDefinition _def)
            {
                Def = _def;
            }

            public LoadAnimationDefinition Def { private set; get; }
            /// <summary>
            /// Anyone may set IsPooled, but only PoolObject itself can read it.
            /// </summary>
            public bool IsPooled { set; private get; }
        }

        /// <summary>
        /// The static pools are shared by all managers. Each manager also has its own
        /// m_overriddenPools, next to the serialized but inspector-hidden m_isOverridden flag.
        /// </summary>
        private static SortedDictionary<float, List<PoolObject>> m_pools = null;
        private SortedDictionary<float, List<PoolObject>> m_overriddenPools = null;

        // note: the widget the load animation shows in, the animation's state and the offset the shown object is turned by
        private Transform m_container;
        private bool m_isAnimating;
        private Vector2 m_rotationOffset;

        /// <summary>
        /// Unity creates components through their parameterless constructor.
        /// </summary>
        public LoadAnimationManager()
        {
        }

        /// <summary>A load animation that shows in the given container.</summary>
        public LoadAnimationManager(Transform _container)
        {
            m_container = _container;
        }

        /// <summary>Shows the load animation while something loads.</summary>
        public void StartAnimation()
        {
            m_isAnimating = true;
        }

        /// <summary>The load is done: the animation ends.</summary>
        public void FinishAnimation()
        {
            m_isAnimating = false;
        }

        /// <summary>The load was given up: the animation ends.</summary>
        public void StopAnimation()
        {
            // Makes the same state change as FinishAnimation: the flag is cleared.
            m_isAnimating = false;
        }

        /// <summary>Turns the loaded object by the offset (a drag on it).</summary>
        public void SetupRotationOffset(float _x, float _y)
        {
            // Both values are stored as given, with x and y kept in that order.
            m_rotationOffset = new Vector2(_x, _y);
        }

        public void RemoveLoadAnim(SLoadObjectInfo _info)
        {
        }

        private void Awake()
        {
        }

        private void OnDestroy()
        {
        }

        private void Update()
        {
        }

        private void Pool(LoadAnimWrapper _wrapper)
        {
        }

        private class LoadAnimWrapper
        {
            public LoadAnimWrapper(SLoadObjectInfo _info)
            {
                Info = _info;
            }

            public SLoadObjectInfo Info { private set; get; }
            public LoadAnimationDefinition LoadAnimDefinition { private set; get; }

            /// <summary>
            /// Show takes its delay as an int. These two fields hold the delay and whether the
            /// wrapper was shown with one.
            /// </summary>
            private float m_showTimeDelay;
            private bool m_shownWithTimeDelay;

            public void Set(LoadAnimationDefinition _def)
            {
            }

            public void Show(int _delay)
            {
            }

            public void Update(float _delta)
            {
            }

            public void Hide()
            {
            }
        }

        private class DescendingFloatComparer : System.Collections.Generic.IComparer<float>
        {
            public int Compare(float _x, float _y)
            {
                // Same reversal as DescendingOrder: 1, 3 and 2 order as 3, 2, 1.
                return _y.CompareTo(_x);
            }
        }
    }
}
