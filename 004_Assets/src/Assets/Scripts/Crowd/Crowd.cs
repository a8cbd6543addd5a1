/*
 * Crowd manager MonoBehaviour reachable through the static Instance. It keeps linked crowd data.
 * Node entries group the CrowdBehavior members at one node, together with combat, restricted-area
 * and flee flags and an optional hotspot. Stations point at a node entry, and relevance entries
 * pair a node with a relevance and a weight. The node and station lists each have an Octree beside
 * them. The public fields are tuning values, grouped by name into relevance, avoid and flee radii,
 * dynamic weight and update periods.
 */
using System.Collections.Generic;
using System.Diagnostics;
using Assets.Scripts.Animation;
using Assets.Scripts.Mission;
using Database;
using SharedBaseLib.Core;
using SharedDataLib;
using UnityEngine;
using SolraDor;
using Debug = UnityEngine.Debug;

namespace Assets.Scripts.Crowd
{
    public class Crowd : MonoBehaviour
    {
        #region CrowdNodeData

        /// <summary>
        /// Enclose crowd behaviors at the same node and hotspot, if present
        /// </summary>
        public class CrowdNodeData
        {
            public int NodeId;

            public BBList<CrowdBehavior> Behaviors;

            public bool IsInRestrictedArea;

            public bool IsInCombat;

            public bool Flee;

            public CrowdHotspot Hotspot;
        }

        #endregion

        #region CrowdStationData

        /// <summary>
        /// A station's NodeData is a reference, so every station at a node shares one CrowdNodeData
        /// and sees changes to its flags and behaviour list.
        /// </summary>
        public class CrowdStationData
        {
            public int StationId;

            public CrowdNodeData NodeData;
        }

        #endregion

        #region CrowdHotspot

        /// <summary>
        /// A class rather than a struct, so node entries and runtime data holding the same hotspot
        /// all see one shared object.
        /// </summary>
        public class CrowdHotspot
        {
            public float DynamicWeight;

            public float Radius;

            public float EndTime;

            public bool Flee;

            public float TriggerRadius;

            public float TriggerDuration;

            public ReactionType TriggerReactionType;
        }

        #endregion

        #region CrowdNodeRelevance

        /// <summary>
        /// A struct, so assigning one to a variable copies it; changing the copy's fields leaves
        /// the original entry unchanged.
        /// </summary>
        public struct CrowdNodeRelevance
        {
            public double Relevance;

            public CrowdNodeData NodeData;

            public double Weight;
        }

        #endregion

        #region Variables

        /// <summary>
        /// Static, like the two prefab GUIDs below, so these values outlive any Crowd instance and
        /// are shared by all of them.
        /// </summary>
        public static List<string> GuidList = null;

        public static string MalePrefabGuid = null;

        public static string FemalePrefabGuid = null;

        /// <summary>
        /// The single slot behind Instance; because it is static, all code sees the same Crowd.
        /// </summary>
        private static Crowd m_instance = null;

        /// <summary>
        /// Backing value for CrowdQuality, whose getter is private, so it can be read only inside
        /// Crowd.
        /// </summary>
        private static float m_crowdQuality = 0F;

        public int CrowdDensity;

        public int MaxCrowdEntities;

        public int DesiredSpawnCount;

        public double MissingCrowd;

        public double DesiredCrowd;

        public double CurrentCrowd;

        public double NodeRelevanceMaxDistance;

        public double NodeRelevanceFrustumFactor;

        public double NodeRelevanceLOSFactor;

        public double NodeRelevanceCutoff;

        public double BehaviorRelevanceCutoff;

        public float AvoidCombatRadius;

        public float FleeCombatRadius;

        public float AvoidChaseRadius;

        public float AvoidAssassinationRadius;

        public float FleeAssassinationRadius;

        public float DynamicWeightDamping;

        public float DynamicWeightBleed;

        public float DynamicWeightUpdatePeriod;

        public float RelevantNodeUpdatePeriod;

        public float CrowdStationUpdatePeriod;

        public float CrowdStationWeightCutoff;

        public float MaxStationRadius;

        public bool DisableUnusedCrowd;

        public bool DoNotSpawnInLOS;

        public bool ReplaceControllers;

        /// <summary>
        /// Null until assigned; Unity describes a camera frustum as an array of Planes.
        /// </summary>
        public Plane[] LastCameraFrustum = null;

        public bool UpdateTimer;

        public bool IsPlayerNoticeable;

        /// <summary>
        /// These collections start out null, so any code reading them must run after they have been
        /// assigned.
        /// </summary>
        public BBList<CrowdNodeData> CrowdNodes = null;

        public Octree<CrowdNodeData> CrowdNodeIndex;

        public BBList<CrowdStationData> CrowdStations = null;

        public Octree<CrowdStationData> CrowdStationIndex;

        public BBList<CrowdHotspot> CrowdHotspots = null;

        public BBList<CrowdBehavior> CrowdBehaviors = null;

        public BBList<CrowdNodeRelevance> RelevantNodes = null;

        private BBList<CrowdNodeData> m_nodeQueryList = null;

        private HashSet<CrowdNodeData> m_nodeQuerySet = null;

        private bool m_built = false;

        private int m_lastDynamicWeightUpdateIndex = 0;

        private int m_lastRelevantNodeUpdateIndex = 0;

        private int m_lastCrowdStationUpdateIndex = 0;

        private BBList<CrowdNodeRelevance> m_newRelevantNodes = null;

        private List<CrowdBehavior> m_availableCrowd = null;

        #endregion

        public static float CrowdQuality
        {
            private get
            {
                return m_crowdQuality;
            }
            set
            {
            }
        }

        /// <summary>
        /// Null until a Crowd assigns m_instance.
        /// </summary>
        public static Crowd Instance
        {
            get { return m_instance; }
        }

        public void SetQuality(float crowdQuality)
        {
        }

        /// <summary>
        /// Unlike Unity's usual private form, this Start is public, so other code can call it
        /// directly besides Unity's call before the first Update.
        /// </summary>
        public void Start()
        {
        }

        public void AddHotspot(CrowdHotspot hotspot)
        {
        }

        public void AddCrowdBehavior(CrowdBehavior crowdBehavior)
        {
        }

        public void RemoveCrowdBehavior(CrowdBehavior crowdBehavior)
        {
        }

        public void DisableCrowd()
        {
        }

        public void RepositionCrowd()
        {
        }

        public void RebuildNodeIndex()
        {
        }

        public void RebuildStationIndex()
        {
        }

        public void AddNeighbors(CrowdBehavior _behavior, IList<CrowdBehavior> _neighbors, float _radius)
        {
        }

        /// <summary>
        /// Unity calls Update once per frame while the component is enabled.
        /// </summary>
        private void Update()
        {
        }

        private void UpdatePlayerStatus()
        {
        }

        private void InitCrowdNodes()
        {
        }

        private void EnableCrowdStations()
        {
        }

        private void ProcessHotspots()
        {
        }

        private void ListRelevantNodes()
        {
        }

        private void UpdateCrowdGraphWeights()
        {
        }

        private void PlaceCrowd()
        {
        }

        public void PreloadCrowdPrefab(GameID _id)
        {
        }

        public void PreloadCrowd()
        {
        }

        public void ClearCrowd()
        {
        }
    }
}
