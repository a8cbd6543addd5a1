#if UNITY_DEBUG || DEBUG
using System.Linq;
#endif
using System;
using System.Diagnostics;
using Assets.Scripts.Mission.Logic;
using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Selection;
using SharedBaseLib.Core;
using UnityEngine;
using SolraDor.Messenger;
using SolraDor.Mission.Motion;
using SolraDor.Utils;
using RaycastHit = UnityEngine.RaycastHit;

namespace SolraDor.Acier
{
    public class MoveInterpreterTouch : AbstractInterpreter
    {
        const bool Debugging = false;

        public AnimationCurve SelectMappingCurve;
        public static float SelectMinDistance = 0;
        public static float SelectMaxDistance = 15;
        public static bool EnableMoveSpeedControl = true;

        public static bool AutoSelectTarget = false;
        public static float AutoSelectRadius = (3.0f);
        public static float AutoSelectMinScreenMargin = (4.0f);
        public static float AutoSelectReplaceDistanceThreshold = 0.1f;

        // useless feature which is not finished or a finished work in progress should be constantly updated
        public static bool StickyInput = false;
        public static float MoveDistance = (1.0f);
        public static float InputCorrectionDamping = 0.9f;
        public static float InputCorrectionDragMultiplier = 3.0f;
        public static float InputCorrectionBase = 0.4f;

        // designers request that the input gesture needs to be stable for a timespan so that special interactions can be smoothed
        public static float StickIdleStopMovementDelay;
        private AnimationCurve m_speedCurve;

        // tolerances for swipe gesture
        private readonly float m_tapTolerance = 0.2f;

        // test for objects even if they are above the tap (from the camera's view)
        private readonly float m_tapDownRaycastTolerance = 1.0f; // in meters

        // max distance for the touch raycast
        private readonly float m_tapMaxDistance = 100.0f; // in meters

        // helps find targets in case of a curvy path - which may not lead to the interesting object targeted
        private readonly float m_tapMinOffsetToIgnorePath = 0.5f; // in meters

        // allow cut from motion blocker when longer by this delta ...
        private readonly float m_pathTooLongForBestHitTolerance = 1.0f;

        MoveInterpreter m_moveInterpreter;

        private bool m_hasInput;
        private bool m_interruptApproach;
        private float m_stopMovementTime;

        readonly int m_rayCastLayer;
        NavMeshPath m_Path;
        RaycastHit m_raycastHit;
        private GameObject m_hightlightedObject;
        private bool m_inputEnabled = true;
        public override bool InputEnabled
        {
            set
            {
                if (!value)
                {
                    InputUtils.HighlightObject(m_hightlightedObject, false);
                }
                else
                {
                    // Updating the highlights will be reenabled by the command in Update, when enough time has passed since the last touch input
                    m_hightlightedObject = null;
                }
                m_inputEnabled = value;
                if (value != m_listening)
                {
                    m_listening = value;
                    if (value)
                    {
                        SolraDor.Messenger.Messenger.Instance.AddListener<TapEvent>(OnTap);
                    }
                    else
                    {
                        SolraDor.Messenger.Messenger.Instance.RemoveListener<TapEvent>(OnTap);
                    }
                }
            }
        }

        /// <summary> Whether the interpreter listens to the taps. </summary>
        private bool m_listening;

        /// <summary>
        /// A tap of the first finger on the game world: the player's character runs to the ground point under it
        /// (the terrain it hits, else the ground plane the character stands on), along a path of the nav mesh.
        /// </summary>
        private void OnTap(TapEvent _event)
        {
            if (!m_inputEnabled || !m_moveInterpreter.Enabled || _event.FingerId != EFingerId.First)
            {
                return;
            }
            Camera camera = MissionLogic.Instance.CurrentCamera;
            GameObject player = LogicMain.Player;
            if (camera == null || player == null)
            {
                return;
            }

            Ray ray = camera.ScreenPointToRay(_event.ScreenPosition);
            Vector3 groundPoint;
            if (Physics.Raycast(ray, out m_raycastHit, m_tapMaxDistance, LayerConfig.CreateLayerMask(PhysicsLayer.TERRAIN)))
            {
                groundPoint = m_raycastHit.point;
            }
            else
            {
                Plane ground = new Plane(Vector3.up, player.transform.position);
                float distance;
                if (!ground.Raycast(ray, out distance) || distance > m_tapMaxDistance)
                {
                    return;
                }
                groundPoint = ray.GetPoint(distance);
            }

            OffMeshLinkEntity link = FindTappedLink(groundPoint);
            if (link != null)
            {
                AbortOtherInteractions(EInteractionType.Move);
                m_moveInterpreter.NextAcrobaticLink = link;
                m_moveInterpreter.NextAcrobaticLinkType = link.LinkComponent.LinkType;
                SolraDor.Messenger.Messenger.Instance.Broadcast(new UseLinkEvent(link));
                return;
            }

            if (TapHotspot(groundPoint))
            {
                return;
            }

            NavMeshHit navMeshHit;
            if (NavMesh.SamplePosition(groundPoint, out navMeshHit, m_tapDownRaycastTolerance, NavMesh.AllAreas))
            {
                groundPoint = navMeshHit.position;
            }

            if (m_Path == null)
            {
                m_Path = new NavMeshPath();
            }
            if (!NavMesh.CalculatePath(player.transform.position, groundPoint, NavMesh.AllAreas, m_Path))
            {
                return;
            }
            AbortOtherInteractions(EInteractionType.Move);
            BroadcastPath(m_Path);
        }

        private readonly BBList<Assets.Scripts.Mission.Motion.Hotspots.OffMeshLinkManager.OffMeshLinkOctreeEntry> m_tappedLinks
            = new BBList<Assets.Scripts.Mission.Motion.Hotspots.OffMeshLinkManager.OffMeshLinkOctreeEntry>();

        /// <summary>
        /// The parkour link of the level the tap is on (within the tap tolerance of the tapped point), or null.
        /// </summary>
        private OffMeshLinkEntity FindTappedLink(Vector3 _tappedPoint)
        {
            m_tappedLinks.Clear();
            Assets.Scripts.Mission.Motion.Hotspots.HotspotService.Instance.OffMeshLinks.FindOffMeshLinks(_tappedPoint, m_tapDownRaycastTolerance, m_tappedLinks);
            foreach (Assets.Scripts.Mission.Motion.Hotspots.OffMeshLinkManager.OffMeshLinkOctreeEntry entry in m_tappedLinks)
            {
                OffMeshLinkEntity link = entry.Link.GetComponent<OffMeshLinkEntity>();
                if (link != null && link.LinkComponent != null && link.LinkComponent.LinkType != eLinkType.None)
                {
                    return link;
                }
            }
            return null;
        }

        /// <summary>
        /// A tap on a hideout of the level (within the tap tolerance of the tapped point): the player goes to it and
        /// hides there; false when no hideout is tapped.
        /// </summary>
        private bool TapHotspot(Vector3 _tappedPoint)
        {
            IEntity hideout;
            if (!LevelDesignEntities.FindNearestEntity(_tappedPoint, out hideout) || !(hideout is HideoutObject)
                || Vector3.Distance(hideout.Position, _tappedPoint) > m_tapDownRaycastTolerance)
            {
                return false;
            }
            AbortOtherInteractions(EInteractionType.HotSpot);
            return Assets.Scripts.Mission.Motion.Hotspots.HotspotService.Instance.Interact(LogicMain.PlayerEntity, hideout.GetGameObject(), LogicMain.Player.GetComponent<NavMeshAgent>());
        }

        private static Comparison<RaycastHit> s_raycastDistanceComparer = new Comparison<RaycastHit>((a, b) => a.distance.CompareTo(b.distance));

        internal sealed class RaycastHitSortObject
        {
            public RaycastHit hit;
            public float score;
            public RaycastHitSortObject(RaycastHit _hit, float _score)
            {
                hit = _hit;
                score = _score;
            }
        }

        private static Comparison<RaycastHitSortObject> s_scoreComparer = new Comparison<RaycastHitSortObject>((a, b) => b.score.CompareTo(a.score));


        public MoveInterpreterTouch(MoveInterpreter _parent)
        {
            m_moveInterpreter = _parent;
        }

        public override void OnUpdate()
        {
        }

        /// <summary>
        /// get hit object and highlight it.
        /// if no hit is found, the highlighting will be removed
        /// </summary>
        /// <param name="_Pos">Touch position on screen</param>
        /// <param name="_onlyCharacters">only checks targets, which are characters</param>
        private void HighlightTouchedObject(Vector2 _Pos, bool _onlyCharacters = false)
        {
            m_hightlightedObject = null;
            var ray = MissionLogic.Instance.CurrentCamera.ScreenPointToRay(_Pos);

            RaycastHit[] hits;
            if (!InputUtils.CheckRaytrace(ray, out hits, layerMask: _onlyCharacters ? MissionLogic.Instance.Input.CharacterLayerMask : ~MissionLogic.Instance.Input.NonInteractibleLayerMask))
            {
                HighlightClosestObject(_onlyCharacters);
            }
            else
            {
                m_hightlightedObject = hits[0].collider.gameObject;

                InputUtils.HighlightObject(m_hightlightedObject, true);
            }
        }

        private void HighlightClosestObject(bool _onlyCharacters = false)
        {
            HighlightClosestObject(LevelDesignMission.ActivePlayer.Position, _onlyCharacters);
        }

        private void HighlightClosestObject(Vector3 _position, bool _onlyCharacters = false)
        {
            if (!AutoSelectTarget)
            {
                InputUtils.HighlightObject(m_hightlightedObject, false);
                return;
            }

            ISelectable targetedSelectable;
            if (SelectionManager.Instance.Selection != null && SelectionManager.Instance.Selection.ClickTarget != null)
            {
                targetedSelectable = SelectionManager.Instance.Selection.ClickTarget;
            }
            else
            {
                IEntity closestEntity;
                LevelDesignEntities.FindNearestEntity(_position, out closestEntity);
                targetedSelectable = closestEntity as ISelectable;
                if (targetedSelectable != null && !targetedSelectable.CanBeSelected)
                    targetedSelectable = null;
            }

            // Cap highlight to interesting objects
            if (targetedSelectable != null && 
                (_onlyCharacters && !targetedSelectable.IsCharacterguard ||
                 !_onlyCharacters && !targetedSelectable.IsInteractive))
            {
                targetedSelectable = null;
            }

            // Fade out or swap (needs to fade back in)
            GameObject targetGameObject = null;
            if (targetedSelectable != null)
                targetGameObject = targetedSelectable.ActorController.go;
            if (m_hightlightedObject == null ||
                targetGameObject != m_hightlightedObject)
                InputUtils.HighlightObject(m_hightlightedObject, false);

            // Activate new highlight
            if (targetedSelectable != null)
            {
                m_hightlightedObject = targetGameObject;
                InputUtils.HighlightObject(m_hightlightedObject);
            }
        }

        private void AbortOtherInteractions(EInteractionType _eventType)
        {
            EventType type = null;
            switch (_eventType)
            {
                case EInteractionType.DoubleClick:
                    break;
                default:
                    type = EventType.EventType_AbortClickInteraction.Create();
                    break;
            }

            if (type != null)
            {
                m_moveInterpreter.Input.BroadcastLocalEvent(type);
            }
        }

        private void BroadcastPath(NavMeshPath _path)
        {
            m_moveInterpreter.Input.DispatchIntent(new IntentPlayerFollowPath(_path));
        }

        private void BroadcastPath(NavMeshPath _path, Vector3 _facingDirection)
        {
            m_moveInterpreter.Input.DispatchIntent(new IntentPlayerFollowPath(_path, _facingDirection));
        }

        private void BroadcastStopMovement()
        {
            m_moveInterpreter.Input.DispatchIntent(new IntentPlayerStopMovement());
        }

        #region Debug methods

        [Conditional("UNITY_DEBUG")]
        [Conditional("UNITY_RELEASE")]
        public void DrawDebug()
        {
        }

        #endregion
    }
}
