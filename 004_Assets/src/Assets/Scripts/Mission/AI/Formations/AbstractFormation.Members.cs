/*
 * Manages membership in a formation's m_maxCount member slots; a slot is free when its MemberInfo
 * id is invalid. Add and Remove re-initialize a slot in place and then recompute the members'
 * local positions. Lookups scan the slots in order by id. One member at a time can also hold the
 * hiding spot, which is tracked by both its id and its MemberInfo.
 */
using Assets.Scripts.Mission.Logic;
using SharedBaseLib.Core;

namespace Assets.Scripts.Mission.AI.Formations
{
    /// <summary>
    /// The membership side of a formation: adding and removing members, the member at the hiding spot.
    /// </summary>
    public abstract partial class AbstractFormation
    {
        #region PROPERTIES

        public int MemberCount
        {
            get
            {
                // Counts only slots with a valid id. Free slots keep their MemberInfo object in
                // the list, so the size of Entities is not the member count.
                int count = 0;
                for (int i = 0; i < m_maxCount; ++i)
                {
                    if (m_entities[i].m_id.IsValid())
                    {
                        ++count;
                    }
                }
                return count;
            }
        }

        public BBList<MemberInfo> Entities
        {
            get { return m_entities; }
        }

        public MemberInfo EntityAtHidingSpotInfo
        {
            get { return m_entityAtHindingSpot; }
        }

        #endregion // PROPERTIES

        #region PUBLIC

        public bool Add(EntityId _entityId)
        {
            // Duplicates are rejected up front, so an id occupies at most one slot.
            if (Contains(_entityId))
            {
                return false;
            }

            // The first free slot wins: with slots [a, free, b], a new member goes to index 1.
            // When every slot is taken, Add returns false and nothing changes.
            for (int i = 0; i < m_maxCount; ++i)
            {
                MemberInfo entity = m_entities[i];
                if (!entity.m_id.IsValid())
                {
                    entity.Init(_entityId);
                    ResetAndCalculateLocalPositions();
                    return true;
                }
            }

            return false;
        }

        public bool Remove(EntityId _entityId)
        {
            int index;
            if (!GetEntityIndex(_entityId, out index))
            {
                return false;
            }

            // The slot is freed by re-initializing it instead of removing it, so the other members
            // keep their indices.
            m_entities[index].Init(EntityId.InvalidId);
            ResetAndCalculateLocalPositions();
            return true;
        }

        public bool GetEntityIndex(EntityId _entityId, out int _entityIndex)
        {
            for (int i = 0; i < m_maxCount; ++i)
            {
                if (m_entities[i].m_id == _entityId)
                {
                    _entityIndex = i;
                    return true;
                }
            }

            // -1 marks not found, so callers must check the return value before indexing with it.
            _entityIndex = -1;
            return false;
        }

        public bool AddAtHidingSpot(EntityId _id)
        {
            // Only one member can hide at a time, and a second call fails until
            // RemoveFromHidingSpot clears the spot. The id must also belong to a current member.
            if (EntityAtHidingSpot.IsValid())
            {
                return false;
            }

            MemberInfo memberInfo;
            if (!GetMemberInfo(_id, out memberInfo))
            {
                return false;
            }

            EntityAtHidingSpot = _id;
            m_entityAtHindingSpot = memberInfo;
            return true;
        }

        public bool RemoveFromHidingSpot(EntityId _id)
        {
            // Only the member currently at the spot can be removed; any other id leaves the spot
            // unchanged.
            if (EntityAtHidingSpot != _id)
            {
                return false;
            }

            EntityAtHidingSpot = EntityId.InvalidId;
            m_entityAtHindingSpot = null;
            return true;
        }

        public bool Contains(EntityId _entityId)
        {
            int index;
            return GetEntityIndex(_entityId, out index);
        }

        public bool GetMemberInfo(EntityId _id, out MemberInfo _memberInfo)
        {
            int index;
            if (GetEntityIndex(_id, out index))
            {
                _memberInfo = m_entities[index];
                return true;
            }

            _memberInfo = null;
            return false;
        }

        #endregion // PUBLIC

        #region PRIVATE

        /// <summary>
        /// Puts every member back into the slot of its index, none of them idling.
        /// </summary>
        private void ResetAllMembers()
        {
            // Resets both mappings to the identity. With m_maxCount 3, both become [0,1,2], so
            // each entity index sits in the slot of the same number.
            for (int i = 0; i < m_maxCount; ++i)
            {
                m_entities[i].m_idling = false;
                m_entityIndexToSlot[i] = i;
                m_slotToEntityIndex[i] = i;
            }
        }

        #endregion // PRIVATE
    }
}
