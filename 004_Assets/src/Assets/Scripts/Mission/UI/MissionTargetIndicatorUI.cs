/*
 * Implements the mission target indicator layer of the mission UI as a MonoBehaviour that reports
 * itself as the MissionTargetIndicator subsystem. It keeps mission nodes, wrapped in
 * MiniMapMissionNode, and MissionTargetIndicatorRenderer instances in two lists created once in
 * the constructor. It stores its ScreenAnchor in m_greenMissionScreenAnchor and places a
 * bottom-right text child through BorderOffset.
 */
using SharedBaseLib.Core;
using Mission;
using Assets.Scripts.Mission.HUD;
using SolraDor.Messenger;
using Assets.Scripts.Mission.UI.LogicInterface;
using UnityEngine;


namespace Assets.Scripts.Mission.UI
{
    public class MissionTargetIndicatorUI : MonoBehaviour, IUISubSystemLayout
    {
        /// <summary>
        /// Wraps one IMissionBase; the readonly field can be assigned only in this constructor.
        /// </summary>
        internal class MiniMapMissionNode
        {
            public readonly IMissionBase MissionNode;

            public MiniMapMissionNode(IMissionBase _node)
            {
            }
        }

        private readonly  BBList<MiniMapMissionNode>        m_missionNodes;

        private readonly  BBList<MissionTargetIndicatorRenderer> m_rdrInstances;

        private ScreenAnchor m_greenMissionScreenAnchor;
        private bool m_isActive;

        public bool IsActive
        {
            get { return m_isActive; }
            private set
            {
                m_isActive = value;
            }
        }

        /// <summary>
        /// Write-only: an offset of (30, 12) puts the child at local (-30, -12, 0), which also
        /// resets its z to 0. Nothing moves when no child of that name is found.
        /// </summary>
        public Vector2 BorderOffset
        {
            set
            {
                 var bootomRight     = transform.FindChild("Text_PositionBottomRight");
                if (bootomRight)
                     bootomRight.localPosition   = new Vector3(-value.x, -value.y);
            }
        }
        /// <summary>
        /// Plain accessors over m_greenMissionScreenAnchor, which is the only storage for the
        /// anchor.
        /// </summary>
        public ScreenAnchor ScreenAnchor
        {
            set 
            {
                m_greenMissionScreenAnchor = value;
            }
            get
            {
                return m_greenMissionScreenAnchor;
            }
        }  

        public EUISubSystem SubSystem { get { return EUISubSystem.MissionTargetIndicator; } }

        private void UpdateMissionNodes()
        {
        }

        public void UpdateFrame(float _deltaTime)
        {
        }

        public void OnMissionLoad()
        {
        }

        public void OnMissionLoaded()
        {
        }

        public void OnMissionUnload()
        {
        }

        public void OnMissionUnloaded()
        {
        }

        public void OnSceneLoaded()
        {
        }

        public void OnSceneUnload()
        {
        }

        public void OnCameraCreated()
        {
        }

        public void OnSharedUILoaded()
        {
        }

        public void OnMissionEnded()
        {

        }

        public void OnMissionOutroStarted()
        {

        }

        public void OnUIAlignmentChanged(bool _isRightHanded)
        {
        }

        public void SetVisible(bool _value)
        {
        }

        /// <summary>
        /// The lists are created here, so they exist before any instance method runs; readonly
        /// keeps them from being replaced later.
        /// </summary>
        public MissionTargetIndicatorUI()
        {
            m_missionNodes  = new BBList<MiniMapMissionNode>(3);
            m_rdrInstances  = new BBList<MissionTargetIndicatorRenderer>(3);
        }
    }
}
