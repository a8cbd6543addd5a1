/*
 * Decides which mission characters get a live pooled game object. Each Update first refreshes
 * which entities are in the camera frustum and then spawns or despawns cache entries, reporting
 * whether any entry is still active. Pooled CacheEntry objects are held in active, fading-out and
 * free lists. Entity records are kept as paired Was/Is visible lists and frustum sets. The records
 * carry a priority that m_Comparator orders highest first. CharacterStats groups per-category
 * counters for enemies, the crowd and other characters.
 */
using System;
using Assets.Scripts.Mission.Definitions;
using static Assets.Scripts.Mission.Definitions.NpcData;
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Logic.Components;
using UnityEngine;
using SharedBaseLib;
using SharedBaseLib.Core;
using Random = UnityEngine.Random;
using Assets.Scripts.Animation;

namespace Assets.Scripts.Mission.Logic.CharacterPooling
{
    public class DefaultCharacterManager : ICharacterManager
    {
        /// <summary>
        /// Distances are stored as enum integers, and Cutoff_Sq is derived inside the enum as 50 *
        /// 50 = 2500. That puts it in the same squared units as the _distance_sq that
        /// CalculatePriority receives.
        /// </summary>
        private enum EDistances
        {
            DeadOffset = 40,
            Cutoff = 50,
            Cutoff_Sq = Cutoff * Cutoff
        }

        /// <summary>
        /// Per-kind priority weights, from 0.1 for mission NPCs up to 6.0 for the crowd penalty.
        /// The priority CalculatePriority writes is what m_Comparator sorts on.
        /// </summary>
        private const float PrioScale_MissionNpc = 0.1f;
        private const float PrioScale_Attached = 0.5f;
        private const float PrioScale_AwareInteractionCharacter = 2.0f;
        private const float PrioScale_EnemyCharacter = 2.0f;
        private const float PrioScale_InteractionCharacter = 4.0f;
        private const float PrioScale_CrowdPenalty = 6.0f;

        /// <summary>
        /// Limits of 10 visible and 15 cached entries.
        /// </summary>
        private const int MaxVisibles = 10;
        private const int MaxCached = 15;

        /// <summary>
        /// Initial value of every CacheEntry's m_attached field.
        /// </summary>
        private const bool StartAttached = false;

        /// <summary>
        /// Pooled record of one character's parts: its instance, animation controller, renderers,
        /// nav mesh agent and fade component. It also holds the EntityData and NpcType it is bound
        /// to.
        /// </summary>
        public class CacheEntry
        {
            private bool m_attached = StartAttached;

            private CharacterFade m_fadeCmp;

            private GameObject _Instance;
            private AnimationController _AnimationController;
            private Renderer[] _Renderers;
            private NavMeshAgent _NavMeshAgent;
            private LogicAdapter.EntityData _EntityData;
            private Definitions.NpcData.NpcType _NpcType;

            internal CacheEntry(LogicAdapter.EntityData _ed)
            {
            }

            public GameObject Instance
            {
                set { }
            }

            public bool Attached
            {
                set { }
            }

            public AnimationController AnimationController
            {
                set { }
            }

            public Renderer[] Renderers
            {
                set { }
            }

            public NavMeshAgent NavMeshAgent
            {
                set { }
            }

            public LogicAdapter.EntityData EntityData
            {
                set { }
            }

            public Definitions.NpcData.NpcType NpcType
            {
                set { }
            }

            public void SetFade(bool _fadeIn)
            {
            }

            public CharacterFade Fade
            {
                set { }
            }

            internal void Clear()
            {
            }

            private void UpdateWrapper()
            {
            }

            internal void Assign(LogicAdapter.EntityData _ed)
            {
            }
        }

        /// <summary>
        /// Visibility state is kept twice, as a Was and an Is collection, both for visible entities
        /// (lists) and for entities in the frustum (sets).
        /// </summary>
        private BBList<LogicAdapter.EntityData> m_WasVisible;
        private BBList<LogicAdapter.EntityData> m_IsVisible;
        private BBHashSet<LogicAdapter.EntityData> m_WasInFrustum;
        private BBHashSet<LogicAdapter.EntityData> m_IsInFrustum;

        /// <summary>
        /// Cache entries sorted by state; only m_Active decides the result of Update.
        /// </summary>
        private readonly BBList<CacheEntry> m_FadeOut = new BBList<CacheEntry>();
        private readonly BBList<CacheEntry> m_Active = new BBList<CacheEntry>();
        private readonly BBList<CacheEntry> m_Free = new BBList<CacheEntry>();

        /// <summary>
        /// Preallocated with the game-entity pool size constant from Constants.Logic.Pools.
        /// </summary>
        private readonly BBList<LogicAdapter.EntityData> m_PotentialVisibles =
            new BBList<LogicAdapter.EntityData>(Constants.Logic.Pools.GameEntities);

        /// <summary>
        /// Sorting with this comparator puts the highest Priority at index 0.
        /// </summary>
        private readonly LogicAdapter.OrderByPriorityComparator m_Comparator =
            new LogicAdapter.OrderByPriorityComparator();

        private readonly BBList<LogicAdapter.EntityData> m_leftOvers = new BBList<LogicAdapter.EntityData>(16);

        private GameObject _CharacterPoolNode;

        /// <summary>
        /// The setter switches the node off through LogicAdapter.OnSetActive(value, false) before
        /// storing it, so the node is inactive from the moment it is assigned.
        /// </summary>
        public GameObject CharacterPoolNode
        {
            set
            {
                LogicAdapter.OnSetActive(value, false);
                _CharacterPoolNode = value;
            }
            get
            {
                return _CharacterPoolNode;
            }
        }

        /// <summary>
        /// Refreshes which characters are in view and spawns or despawns their game objects; true while characters are shown
        /// </summary>
        public bool Update(float _dt)
        {
            // Frustum state is refreshed first, so spawning and despawning see this frame's view.
            RefreshInFrustum();
            SpawnDespawnEntities();
            // True while at least one entry is active; entries only in m_FadeOut or m_Free do not
            // count.
            return m_Active.Count > 0;
        }

        public void OnMissionLoad()
        {
        }

        private void OnEntityUnregistered(IEntity _entity)
        {
        }

        public void OnMissionUnloaded()
        {
        }

        private void RefreshInFrustum()
        {
        }

        private void SpawnDespawnEntities()
        {
        }

        private void SetEntryActive(CacheEntry _entry, LogicAdapter.EntityData _data)
        {
        }

        private void Detach(CacheEntry _entry)
        {
        }

        private void SwapLists()
        {
        }

        /// <summary>
        /// EntityData is a struct, so it is passed by ref: a priority written here lands in the
        /// caller's record rather than in a discarded copy.
        /// </summary>
        private void CalculatePriority(ref LogicAdapter.EntityData _entity_data, float _distance_sq)
        {
        }
    }

    /// <summary>
    /// Plain counters for one category of characters; CharacterStats holds one section each for
    /// Enemies, Crowd and Other.
    /// </summary>
    public class CharacterStatsSection
    {
        public int Total;
        public int Local;
        public int Close;
        public int Forced;
        public int InFrustum;
        public int Drawn;
    }

    public class CharacterStats
    {
        public CharacterStatsSection Enemies;
        public CharacterStatsSection Crowd;
        public CharacterStatsSection Other;
    }
}
