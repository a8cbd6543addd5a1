/*
 * Indexes the level's off-mesh links in an octree so links near a point can be found quickly. It
 * gives each link that has an OffMeshLinkComponent an OffMeshLinkEntity. A negative cost override
 * marks a jump-down whose drop is too high, and SetMaxJumpDownHeight re-evaluates that mark for a
 * new height limit. The octree exists only after Initialize has found the "OffMeshLinks" node, so
 * queries, Reset and SetMaxJumpDownHeight rely on that. Blocked links stay indexed but are left
 * out of query results.
 */
using Assets.Scripts.Mission.Logic;
using Assets.Scripts.Mission.Logic.Entities;
using SharedBaseLib.Core;
using UnityEngine;

namespace Assets.Scripts.Mission.Motion.Hotspots
{
    public class OffMeshLinkManager : HotspotManager<OffMeshLinkEntity>
    {
        public OffMeshLinkManager()
            : base("OffMeshLinks")
        {
        }

        /// <summary>
        /// Walks the player to the hotspot.
        /// </summary>
        protected override bool Interact(AssassinCharacter _assassin, OffMeshLinkEntity _entity, NavMeshAgent _agent)
        {
            return MoveTo(_entity, _agent);
        }

        private readonly BBDictionary<GameObject, OffMeshLinkEntity> m_EntityCache = new BBDictionary<GameObject, OffMeshLinkEntity>();
        /// <summary>
        /// Null until CreateObject runs, which happens only when the node exists; Initialize's log
        /// then reports 0 links.
        /// </summary>
        private OctreeDynamic m_OffMeshLinkIndex;
        /// <summary>
        /// Blocking a link twice, or unblocking one that was never blocked, leaves the set
        /// unchanged.
        /// </summary>
        private readonly System.Collections.Generic.HashSet<OffMeshLink> m_blockedOffMeshLinks = new System.Collections.Generic.HashSet<OffMeshLink>(); 

        // pre allocated container
        private readonly BBList<IOctreeDynamicEntity> m_queryBuffer = new BBList<IOctreeDynamicEntity>();

        public class OffMeshLinkOctreeEntry : IOctreeDynamicEntity
        {
            private GameObject m_link;
            private OffMeshLink m_offMeshLink;
            private float m_radius;
            private OctreeDynamic m_currentCell;

            public OffMeshLinkOctreeEntry(GameObject _link, OffMeshLink _offMeshLink, Bounds _bounds)
            {
                Link = _link;
                OffMeshLink = _offMeshLink;
                // The radius is the half-diagonal of the bounds in level units. Extents of (1, 1,
                // 1) give about 1.73 times LEVEL_SCALE, and the 0.2 box used for links without a
                // collider gives about 0.17 times LEVEL_SCALE.
                Radius = _bounds.extents.magnitude * LevelScale.LEVEL_SCALE;
                Center = _bounds.center * LevelScale.LEVEL_SCALE;
            }

            public GameObject Link
            {
                private set { m_link = value; }
                get { return m_link; }
            }
            public OffMeshLink OffMeshLink
            {
                private set { m_offMeshLink = value; }
                get { return m_offMeshLink; }
            }
            public Vector3 Center
            {
                private set;
                get;
            }
            public float Radius
            {
                private set { m_radius = value; }
                get { return m_radius; }
            }

            public OctreeDynamic CurrentCell
            {
                set { m_currentCell = value; }
                get { return m_currentCell; }
            }
        }

        public override void Initialize()
        {
            GameObject goContainer = MissionLogic.Instance.LevelRoot.FindNode(m_rootNodeName);
            if (goContainer != null)
            {
                CreateObject(goContainer);
                // Optimization runs only on an octree that was just built and filled.
                m_OffMeshLinkIndex.Optimize();
            }
            Log.Message(
                Log.Const.SOLRADOR_TITLE,
                "{0}: Hotspots:{1} OffMeshLinks:{2}",
                GetType().Name,
                m_Objects.Count,
                m_OffMeshLinkIndex != null ? m_OffMeshLinkIndex.EntityCount : 0);
        }

        public void Reset()
        {
            m_OffMeshLinkIndex.Clear();            
        }

        public void SetMaxJumpDownHeight(float maxHeight)
        {
            // only update links that are below the max-height
            BBList<IOctreeDynamicEntity> octTreeEntities = new BBList<IOctreeDynamicEntity>();
            octTreeEntities = m_OffMeshLinkIndex.QueryBox(new Bounds(LevelDesignMission.MissionBounded.bounds.center, LevelDesignMission.MissionBounded.bounds.size));
            foreach (IOctreeDynamicEntity octreeDynamicEntity in octTreeEntities)
            {
                if (octreeDynamicEntity is OffMeshLinkOctreeEntry)
                {
                    OffMeshLinkOctreeEntry octreeEntry = octreeDynamicEntity as OffMeshLinkOctreeEntry;
                    // Only links already marked negative are re-checked. A link with a positive
                    // cost keeps it even if its drop exceeds the new maxHeight, and a cost of 0
                    // can never carry the mark.
                    if (octreeEntry.OffMeshLink.costOverride < 0)
                    {
                        octreeEntry.OffMeshLink.costOverride = Mathf.Abs(octreeEntry.OffMeshLink.costOverride);
                        // lStart is the link's own position lowered or raised to the start
                        // transform's height, so the test compares heights only. Example: a link
                        // at y 10 with its start at y 4 drops 6; with maxHeight 4 the cost is
                        // negated again, and with maxHeight 9 it stays positive.
                        Vector3 lStart = octreeEntry.OffMeshLink.transform.position + new Vector3(0.0f, octreeEntry.OffMeshLink.startTransform.position.y - octreeEntry.OffMeshLink.transform.position.y, 0.0f);
                        if (octreeEntry.OffMeshLink.transform.position.y - lStart.y > maxHeight)
                        {
                            octreeEntry.OffMeshLink.costOverride = -octreeEntry.OffMeshLink.costOverride;
                        }
                    }
                }
            }

        }

        protected override void CreateObject(GameObject _go)
        {
            OffMeshLink[] offMeshLinks = _go.GetComponentsInChildren<OffMeshLink>(true);

            // A fresh octree is made on each call, dropping any earlier entries.
            m_OffMeshLinkIndex = new OctreeDynamic(LevelDesignMission.MissionBounded.bounds, 7, 7, 20);

            OffMeshLinkComponent[] offMeshLinkComponents = _go.GetComponentsInChildren<OffMeshLinkComponent>(true);
            float defaultJumpMaxHeight = ParcourHelper.Acrobatics.JumpMaxFallHeightNoDamage;
    
            for (int i = 0; i < offMeshLinks.Length; i++)
            {
                OffMeshLink link = offMeshLinks[i];                

                if (link.gameObject.GetComponent<Collider>() != null)
                {
                    var col = link.gameObject.GetComponent<Collider>();
                    var ent = new OffMeshLinkOctreeEntry(link.gameObject, link, col.bounds);
                    m_OffMeshLinkIndex.Insert(ent.Center, ent);
                }
                else
                {
                    // Links without a collider get a 0.2 cube at the midpoint of the link's
                    // position and its end transform: a link at (0, 0, 0) ending at (4, 0, 0) is
                    // centred at (2, 0, 0).
                    var bounds = new Bounds((link.transform.position + link.endTransform.position) / 2.0f, Vector3.one * 0.2f);
                    var ent = new OffMeshLinkOctreeEntry(link.gameObject, link, bounds);
                    m_OffMeshLinkIndex.Insert(ent.Center, ent);
                }

                // attach descriptive data component
                OffMeshLinkComponent linkComponent = link.GetComponent<OffMeshLinkComponent>();
                if (linkComponent != null)
                {
                    // set default jump max height for jump down links
                    Vector3 lStart = link.transform.position + new Vector3(0.0f, link.startTransform.position.y - link.transform.position.y, 0.0f);
                    // Same drop test as in SetMaxJumpDownHeight, but against the no-damage fall
                    // height, 4 by default: a link 6 above its start gets its cost negated.
                    if (link.transform.position.y - lStart.y > defaultJumpMaxHeight)
                    {
                        link.costOverride = -link.costOverride;
                    }

                    // Only links with an OffMeshLinkComponent get an entity; others are still
                    // indexed, but a tap lookup finds no entity on them.
                    link.gameObject.AddComponent<OffMeshLinkEntity>().Initialize(linkComponent);
                    
                }

            }
        }

        public void FindOffMeshLinks(Vector3 _position, float _radius, BBList<OffMeshLinkOctreeEntry> _links)
        {
            // The box's edge is five times the radius, so a radius of 1 first gathers candidates
            // in a cube 5 wide around the point.
            var support = new Bounds(_position, 5.0f * _radius * Vector3.one);
            m_OffMeshLinkIndex.QueryBox(support, m_queryBuffer);

            float maxDistanceSqr = _radius * _radius;

            foreach (IOctreeDynamicEntity entity in m_queryBuffer)
            {
                OffMeshLinkOctreeEntry offMeshLink = entity as OffMeshLinkOctreeEntry;
                if (offMeshLink != null && !m_blockedOffMeshLinks.Contains(offMeshLink.OffMeshLink))
                {
                    if (GeometryUtility.SphereBoxOverlap(
                        offMeshLink.Center,
                        offMeshLink.Radius,
                        0.0f,
                        _position,
                        0.0f,
                        maxDistanceSqr))
                    {
                        // Matches are appended, and _links is not cleared here; FindTappedLink
                        // clears its list before calling.
                        _links.Add(offMeshLink);
                    }
                }
            }
        }

        public void SetOffMeshLinkBlocked(OffMeshLink _link, bool _blocked)
        {
            if (_blocked)
            {
                m_blockedOffMeshLinks.Add(_link);
            }
            else
            {
                m_blockedOffMeshLinks.Remove(_link);
            }
        }
    }
}
