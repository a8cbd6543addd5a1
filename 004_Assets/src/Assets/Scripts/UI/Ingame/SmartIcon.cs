/*
 * Abstract icon attachment whose state is a set of icon materials with a top priority, a user
 * visibility flag and a cached visibility, an alpha with fade-in and fade-out timers, and an
 * optional visibility predicate. Priorities passed to SetIcon default to DefaultPriority, and
 * MaxIconPriority names the highest. ShouldBeUpdated and SparseUpdateIntervalSeconds can be read
 * by anyone but set only by subclasses.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;
using SharedBaseLib;

namespace Assets.Scripts.UI.Ingame
{
    public abstract class SmartIcon : IconAttachment
    {
        #region Constants

        public const int DefaultPriority = 0;
        public const int MaxIconPriority = 9;

        #endregion

        #region Public Properties
        /// <summary>
        /// This is virtual, so a subclass can override how it is reported. Only subclasses can set
        /// it.
        /// </summary>
        public virtual bool ShouldBeUpdated
        {
            protected set;
            get;
        }

        public float SparseUpdateIntervalSeconds
        {
            protected set;
            get;
        }
        #endregion

        #region Public Methods

        public void SetIcon(IconMaterial _icon, int _priority = DefaultPriority)
        {
        }

        public bool IsHiddenOnBorders
        {
            set
            {
            }
        }

        public float FadingTime
        {
            set
            {
            }
        }

        public bool Visible
        {
            set
            {
            }
        }

        public override void Release()
        {
        }

        public Func<bool> VisibilityPredicate
        {
            set
            {
            }
        }

        public void Update()
        {
        }

        #endregion

        #region Visibility

        public void UpdateVisibility()
        {
        }

        protected virtual void UpdateVisibilityInternal()
        {
        }
        #endregion

        Func<bool> m_VisibilityPredicate;

        bool m_VisibleUser;
        /// <summary>
        /// Protected so that subclasses' UpdateVisibilityInternal can read the cached visibility.
        /// </summary>
        protected bool m_VisibleCached;

        IconMaterial[] m_Icons;
        int m_TopPriority;

        /// <summary>
        /// Public, unlike the other fade fields, so the current alpha can be read from outside.
        /// </summary>
        public float m_Alpha;
        bool m_FadingIn;
        float m_FadingElapsed;

        bool m_FadeOut;
        float m_FadoutElapsed;
        }
}
