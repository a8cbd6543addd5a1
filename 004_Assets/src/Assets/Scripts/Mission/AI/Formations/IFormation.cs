/*
 * Contract for a formation that groups entities under a parent. Init sets the parent, extent,
 * deviation and leader-slot handling before members are added or removed. Add, Remove and the
 * lookups return a bool for success. A separate hiding-spot slot is exposed as a single entity id
 * and info. Members can be highlighted, renumbered through ReassignPositionIndices, and asked for
 * per-frame updates.
 */
using Assets.Scripts.Mission.Logic;
using SharedBaseLib.Core;

namespace Assets.Scripts.Mission.AI.Formations
{
    public interface IFormation
    {
        /// <summary>
        /// MaxCount can be set, while MemberCount is read-only and reflects the current members.
        /// </summary>
        int MaxCount { get; set; }

        int MemberCount { get; }

        BBList<MemberInfo> Entities { get; }

        EntityId EntityAtHidingSpot { get; }

        MemberInfo EntityAtHidingSpotInfo { get; }

        void Init(EntityId _parentId, float _maxExtend, float _maxDeviation, bool _fixedLeaderSlot);

        bool Add(EntityId _entityId);

        bool Remove(EntityId _entityId);

        bool GetEntityIndex(EntityId _entityId, out int _entityIndex);

        bool AddAtHidingSpot(EntityId _id);

        bool RemoveFromHidingSpot(EntityId _id);

        bool Contains(EntityId _entityId);

        void HighlightAllMembers(bool _on);

        void ReassignPositionIndices();

        void DemandMemberFrameUpdate(bool _demand);

        bool GetMemberInfo(EntityId _id, out MemberInfo _memberInfo);
    }
}
