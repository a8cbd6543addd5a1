/*
 * Shared base of the formations: it holds a fixed number of member records, each with its own
 * target approacher, plus two arrays that map member index to slot and slot back to member index.
 * Init sizes all three from MaxCount, so MaxCount has to be set first. Position queries turn a
 * member index into a slot and then ask for that slot's world position. When a slot falls outside
 * the range, local positions are first recalculated through the subclass's
 * CalculateLocalPositions. A counter of frame-update demands decides whether the AI manager
 * force-updates the formation.
 */
using Assets.Scripts.Mission.AI.System;
using Assets.Scripts.Mission.Logic;
using Assets.Scripts.Mission.Motion;
using SharedBaseLib.Core;
using UnityEngine;
using ArithmeticOperator = Assets.Scripts.Mission.AI.Helper.ArithmeticOperator;

namespace Assets.Scripts.Mission.AI.Formations
{
    public abstract partial class AbstractFormation : IFormation
    {
        #region MEMBERS

        /// <summary>
        /// Slot that a member mapped to slot 0 is read from when the leader slot is fixed.
        /// </summary>
        private const int LeaderSlot = 1;

        private int m_maxCount;

        protected EntityId m_parentId;
        protected BBList<MemberInfo> m_entities;
        protected int[] m_entityIndexToSlot;

        private MemberInfo m_entityAtHindingSpot;
        private int[] m_slotToEntityIndex;

        private bool m_fixedLeaderSlot;

        /// <summary>
        /// Outstanding frame-update demands: each true demand adds one and each false demand
        /// removes one.
        /// </summary>
        private int m_demandFrameUpdateCount;

        #endregion // MEMBERS

        #region PROPERTIES

        public int MaxCount
        {
            get { return m_maxCount; }
            set { m_maxCount = value; }
        }

        public float MaxExtend
        {
            private set;
            get;
        }

        public float MaxDeviation
        {
            private set;
            get;
        }

        public EntityId EntityAtHidingSpot
        {
            protected set;
            get;
        }

        #endregion // PROPERTIES

        #region PUBLIC

        /// <summary>
        /// MaxCount must be set before this call. The member list and both index arrays get exactly
        /// that many entries: MaxCount 4 gives four MemberInfo records and two int arrays of length
        /// 4, every slot 0 until ReassignPositionIndices runs.
        /// </summary>
        public void Init(EntityId _parentId, float _maxExtend, float _maxDeviation,
                         bool _fixedLeaderSlot)
        {
            m_parentId = _parentId;

            m_entities = new BBList<MemberInfo>(m_maxCount);
            for (int i = 0; i < m_maxCount; ++i)
            {
                MemberInfo entity = new MemberInfo();
                m_entities.Add(entity);
            }

            m_entityIndexToSlot = new int[m_maxCount];
            m_slotToEntityIndex = new int[m_maxCount];

            MaxExtend = _maxExtend;
            MaxDeviation = _maxDeviation;

            m_fixedLeaderSlot = _fixedLeaderSlot;
        }

        public void GetHidingSpotTargetWorldPosition(out Vector3 _position)
        {
            MemberInfo memberInfo = m_entityAtHindingSpot;
            memberInfo.m_targetApproacher.GetTargetWorldPosition(out _position, true);
        }

        /// <summary>
        /// Demands nest. The sequence true, true, false leaves the count at 1, so force update
        /// stays on; it turns off only once the count is 0 or below.
        /// </summary>
        public void DemandMemberFrameUpdate(bool _demand)
        {
            m_demandFrameUpdateCount =
                DataTypeArithmetic<int>.Modify(ArithmeticOperator.Add, m_demandFrameUpdateCount,
                                               _demand ? 1 : -1);

            AiSenseCore.Instance.AiManager.SetForceUpdate(this, m_demandFrameUpdateCount > 0);
        }

        #endregion // PUBLIC

        #region FORMATIONMANAGER

        protected void ResetAndCalculateLocalPositions()
        {
            ResetAllMembers();

            CalculateLocalPositions();
        }

        public void GetTargetWorldPosition(int _entityIndex, bool _sample,
                                           out Vector3 _position)
        {
            // With a fixed leader slot, a member mapped to slot 0 is read from LeaderSlot instead,
            // so slot 0 becomes slot 1.
            int slot = m_entityIndexToSlot[_entityIndex];
            if (slot == 0 && m_fixedLeaderSlot)
            {
                slot = LeaderSlot;
            }

            GetSlotWorldPosition(slot, out _position);
        }

        public void HighlightAllMembers(bool _on)
        {
            // Walks every record up to MaxCount, including unused ones, and skips those whose id
            // is not valid.
            int count = m_maxCount;
            for (int i = 0; i < count; ++i)
            {
                MemberInfo entity = m_entities[i];
                if (entity.m_id.IsValid())
                {
                    entity.m_targetApproacher.HighlightTargetTransform(_on);
                }
            }
        }

        /// <summary>
        /// Sets both maps to identity (member i in slot i), so each map stays the inverse of the
        /// other.
        /// </summary>
        public void ReassignPositionIndices()
        {
            for (int i = 0; i < m_maxCount; ++i)
            {
                m_entityIndexToSlot[i] = i;
                m_slotToEntityIndex[i] = i;
            }
        }

        #endregion // FORMATIONMANAGER

        #region PRIVATE

        private void GetSlotWorldPosition(int _slot, out Vector3 _position)
        {
            // A slot below 0, or at or above MaxCount, triggers a full reset of the members and a
            // recalculation of local positions before the position is read.
            if (0 > _slot || _slot >= m_maxCount)
            {
                ResetAllMembers();

                CalculateLocalPositions();
            }

            MemberInfo hidingSpot = m_entityAtHindingSpot;
            hidingSpot.m_targetApproacher.GetTargetWorldPosition(out _position, false);
        }

        #endregion // PRIVATE

        #region FORMATION

        protected abstract void CalculateLocalPositions();

        #endregion
    }
}
