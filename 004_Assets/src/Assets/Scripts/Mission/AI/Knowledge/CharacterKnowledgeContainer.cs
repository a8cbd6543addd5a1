/*
 * Creates and keeps an NPC's target, combat and common knowledge objects, each built from the tree
 * holder. Every created object is also recorded in a list, so Prepare can hand the current runtime
 * data to all of them in creation order.
 */
using Assets.Scripts.Mission.AI.NpcBehavior;
using Assets.Scripts.Mission.Logic.Entities;
using SharedBaseLib.Core;
using UnityEngine;

namespace Assets.Scripts.Mission.AI.Knowledge
{
    public class CharacterKnowledgeContainer
    {
        #region MEMBERS

        /// <summary>
        /// Every object a Create call made. Calling a Create method twice replaces the property but
        /// keeps both objects here, and both get prepared.
        /// </summary>
        private readonly BBList<NpcBehaviorComponent> m_allKnowledge = new BBList<NpcBehaviorComponent>();

        #endregion // MEMBERS

        #region PROPERTIES

        public TargetKnowledge TargetKnowledge
        {
            private set;
            get;
        }

        public CombatKnowledge CombatKnowledge
        {
            private set;
            get;
        }

        public CommonKnowledge CommonKnowledge
        {
            private set;
            get;
        }

        #endregion // PROPERTIES

        #region PUBLIC

        public void CreateCommonKnowledge(NpcTreeHolder _npcTreeHolder)
        {
            CommonKnowledge commonKnowledge = new CommonKnowledge(_npcTreeHolder);
            CommonKnowledge = commonKnowledge;
            m_allKnowledge.Add(commonKnowledge);
        }

        public void CreateCombatKnowledge(NpcTreeHolder _npcTreeHolder)
        {
            CombatKnowledge combatKnowledge = new CombatKnowledge(_npcTreeHolder);
            CombatKnowledge = combatKnowledge;
            m_allKnowledge.Add(combatKnowledge);
        }

        public void CreateTargetKnowledge(NpcTreeHolder _npcTreeHolder)
        {
            TargetKnowledge targetKnowledge = new TargetKnowledge(_npcTreeHolder);
            TargetKnowledge = targetKnowledge;
            m_allKnowledge.Add(targetKnowledge);
        }

        /// <summary>
        /// With no knowledge created yet the loop does nothing; each property stays null until its
        /// Create method runs.
        /// </summary>
        public void Prepare(NpcRuntimeData _runtimeData)
        {
            int count = m_allKnowledge.Count;
            for (int i = 0; i < count; ++i)
            {
                NpcBehaviorComponent knowledge = m_allKnowledge[i];
                knowledge.Prepare(_runtimeData);
            }
        }

        #endregion // PUBLIC

        #region PRIVATE

        #endregion // PRIVATE
    }
}
