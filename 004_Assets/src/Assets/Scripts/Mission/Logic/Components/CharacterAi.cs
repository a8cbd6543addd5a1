/*
 * Drives an NPC's behavior tree one turn at a time. The tree holder is created on first need,
 * either when the component is attached and initialised or on the first turn update, and it is
 * built only once. The NPC's type picks the enemy or civilian tree asset, and the NPC's own
 * runtime data is used for every turn. Turn updates skip a missing, object-less or dead NPC, and
 * unregistering cancels whatever the tree is running.
 */
using Assets.Scripts.Mission.AI.NpcBehavior;
using Assets.Scripts.Mission.Logic.Entities;
using UnityEngine;

namespace Assets.Scripts.Mission.Logic.Components
{
    public class CharacterAi : UnityComponentListeningTurnUpdateableComponent
    {
        /// <summary>
        /// Fallback interval: TurnUpdateIntervalTurns gives 1 whenever m_TurnUpdateIntervalTurns is
        /// not positive.
        /// </summary>
        private const int DefaultIntervalTurns = 1;
        private const int FarIntervalTurns = 11;
        private const int NotAttachedIntervalTurns = 15;
        private int m_TurnUpdateIntervalTurns;
        private NpcTreeHolder m_behaviorTreeHolder;

        private NpcRuntimeData m_treeRuntimeData;

        /// <summary> The NPC whose behavior tree this runs. </summary>
        private readonly NpcCharacter m_npc;

        /// <summary> Where the behavior trees of the NPCs are (a TextAsset under Resources): an enemy's, a civilian's. </summary>
        public const string EnemyTreeAssetPath = "AI/Trees/Enemy";
        public const string CivilianTreeAssetPath = "AI/Trees/Civilian";

        public CharacterAi(NpcCharacter _npc)
        {
            m_npc = _npc;
        }

        public override bool IsActive
        {
            set { base.IsActive = value; }
        }

        public NpcTreeHolder BehaviorTreeHolder
        {
            get { return m_behaviorTreeHolder; }
            // Assigning a holder here makes OnAttachedAndInitialized skip its own setup, so the
            // caller must also provide runtime data through TreeRuntimeData.
            set { m_behaviorTreeHolder = value; }
        }

        public NpcRuntimeData TreeRuntimeData
        {
            get { return m_treeRuntimeData; }
            set { m_treeRuntimeData = value; }
        }

        public override int TurnUpdateIntervalTurns
        {
            // For example, a stored value of 0 or -3 gives 1, and a stored 11 gives 11.
            get { return m_TurnUpdateIntervalTurns > 0 ? m_TurnUpdateIntervalTurns : DefaultIntervalTurns; }
        }

        /// <summary>
        /// Runs a turn of the living NPC's behavior tree (its tree is read on its first turn: an enemy's or a civilian's).
        /// </summary>
        public override void DoTurnUpdate(int _deltaTurns)
        {
            // The base update runs first, even for a missing or dead NPC.
            base.DoTurnUpdate(_deltaTurns);
            if (m_npc == null || m_npc.GameObject == null || m_npc.IsDead)
            {
                return;
            }
            if (m_behaviorTreeHolder == null)
            {
                // m_npc is known to be non-null here, so this call always builds the holder before
                // it is used on the next line.
                OnAttachedAndInitialized();
            }
            m_behaviorTreeHolder.UpdateTurn(m_treeRuntimeData);
        }

        public override void Attach(
            EntityWrapperComponent _wrapperComponent)
        {
        }

        /// <summary>
        /// The NPC gets its behavior tree and runs it from now on.
        /// </summary>
        public override void OnAttachedAndInitialized()
        {
            base.OnAttachedAndInitialized();
            if (m_npc == null || m_behaviorTreeHolder != null)
            {
                return;
            }
            m_behaviorTreeHolder = new NpcTreeHolder();
            // Init must come before the holder's own OnAttachedAndInitialized below; an
            // EnemyCharacter gets the enemy tree and every other NPC gets the civilian one.
            m_behaviorTreeHolder.Init(new NpcDelegateHolder(m_behaviorTreeHolder), m_npc is EnemyCharacter ? EnemyTreeAssetPath : CivilianTreeAssetPath);
            // The runtime data is taken before the holder is told it is attached, so that call and
            // each later UpdateTurn get the same object.
            m_treeRuntimeData = m_npc.RuntimeData;
            m_npc.IsInBehaviorTreeMode = true;
            m_npc.AiCategory = Assets.Scripts.Mission.AI.System.AiSystem.AiCategory.NORMAL;
            m_behaviorTreeHolder.OnAttachedAndInitialized(m_treeRuntimeData);
        }

        public override void Detach()
        {
        }

        public override void OnRegistered()
        {
        }

        public override void OnUnregistered()
        {
            CancelRunning();
        }

        public void CancelRunning()
        {
            // Does nothing before a holder exists, so it can be called before any turn has run.
            if (m_behaviorTreeHolder != null)
            {
                m_behaviorTreeHolder.CancelRunning(m_treeRuntimeData);
            }
        }

        private void OnAnimationTaskExited(
            object _sender,
            AnimationTaskManager.AnimationTaskEventArgs _eventArgs)
        {
        }

        private void CalcNumberTurnsBetweenUpdates()
        {
        }
    }
}
