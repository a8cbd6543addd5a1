/*
 * Tree holder for NPCs: it initializes its tree with the Start behavior index and, before every
 * turn, binds the runtime data and the delegate holder to the runtime data's NPC. It casts the
 * delegate holder to NpcDelegateHolder and the runtime data to NpcRuntimeData, so any other types
 * make those casts throw.
 */
using Assets.Scripts.Mission.AI.BehaviorLibrary.Components;
using Assets.Scripts.Mission.AI.Helper;
using Assets.Scripts.Mission.AI.System;
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Motion;
using UnityEngine;

namespace Assets.Scripts.Mission.AI.NpcBehavior
{
    /// <summary>
    /// our NpcTreeHolder :)
    /// </summary>
    public class NpcTreeHolder : AbstractTreeHolder
    {
        #region MEMBERS
        
        private NpcDelegateHolder m_cachedNpcDelegateHolder;

        #endregion // MEMBERS

        #region PUBLIC

        /// <summary>
        /// Initializes the tree holder with the given delegate holder and asset path.
        /// </summary>
        public override void Init(IDelegateHolder _delegateHolder, string _assetPath)
        {
            InitInternal(_delegateHolder, _assetPath, (int)EBehaviorType.Start);
        }

        public override void UpdateTurn(ITreeRuntimeData _runtimeData)
        {
            // Preparation comes before the base turn, so the tree's delegates read this NPC's
            // data.
            PrepareBehaviorComponents(_runtimeData);

            base.UpdateTurn(_runtimeData);
        }

        #endregion // PUBLIC

        #region FRIENDS

        public void OnAttachedAndInitialized(ITreeRuntimeData _runtimeData)
        {
            NpcDelegateHolder delegateHolder
                = (NpcDelegateHolder)DelegateHolder;

            NpcRuntimeData runtimeData
                = (NpcRuntimeData)_runtimeData;

            NpcCharacter npcCharacter
                = runtimeData.NpcCharacter;

            // Only the character is bound here; the runtime data reaches the components during the
            // next turn's preparation.
            delegateHolder.AssociateNpcCharacter(npcCharacter);            
        }

        public void CancelRunning(ITreeRuntimeData _runtimeData)
        {
            // Does nothing before Init or without runtime data.
            if (BehaviorTree != null && _runtimeData != null)
            {
                BehaviorTree.CancelRunning(_runtimeData);
            }
        }

        #endregion // FRIENDS

        #region PRIVATE

        private void PrepareBehaviorComponents(ITreeRuntimeData _runtimeData)
        {
            NpcRuntimeData runtimeData
                = (NpcRuntimeData)_runtimeData;

            NpcDelegateHolder delegateHolder
                = (NpcDelegateHolder)DelegateHolder;

            NpcCharacter npcCharacter
                = runtimeData.NpcCharacter;

            // An NPC outside behavior-tree mode, or not in the NORMAL category, is not prepared;
            // the base turn still runs afterwards with whatever the components were last given.
            if (!npcCharacter.IsInBehaviorTreeMode
                || npcCharacter.AiCategory != AiSystem.AiCategory.NORMAL)
            {
                return;
            } 

            // The runtime data is rebuilt for a new NPC before the delegate holder hands it on to
            // the actions and knowledge.
            runtimeData.Prepare(npcCharacter);            

            delegateHolder.Prepare(runtimeData);

            ResetBehaviorComponents();
        }

        private void ResetBehaviorComponents()
        {
            NpcDelegateHolder delegateHolder
                = (NpcDelegateHolder)DelegateHolder;

            delegateHolder.ResetBehaviorComponents();
        }

        #endregion // PRIVATE
    }
}
