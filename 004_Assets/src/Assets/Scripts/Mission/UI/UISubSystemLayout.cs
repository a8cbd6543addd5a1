/*
 * Pairs a UI subsystem with a screen anchor, both stored by Unity through [SerializeField]; at
 * runtime the subsystem can only be read, while the anchor can also be replaced.
 */
using System;
using Assets.Scripts.Mission.HUD;
using Assets.Scripts.Mission.UI;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Assets.Scripts.Mission.UI
{
    /// <summary>
    /// [Serializable] lets Unity save this plain class as a field of a component or asset.
    /// </summary>
    [Serializable]
    public class UISubSystemLayout : IUISubSystemLayout
    {
        [SerializeField]
        private ScreenAnchor m_screenAnchor;
        [SerializeField]
        private EUISubSystem m_subSystem;

        public Vector2 BorderOffset
        {
            set
            {
                
            }
        }

        public EUISubSystem SubSystem
        {
            get
            {
                return m_subSystem;
            }
        }

        public ScreenAnchor ScreenAnchor
        {
            get
            {
                return m_screenAnchor;
            }
            set
            {
                m_screenAnchor = value;
            }
        }
    }
}
