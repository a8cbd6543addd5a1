using System;

namespace Assets.Scripts.Mission.Logic
{
    public partial struct EntityId : IComparable<EntityId>
    {
        public static readonly EntityId InvalidId;

        public readonly uint Slot;

        public readonly byte UsageCounter;

        private readonly uint m_id;

        private string m_name;

        public EntityId(uint _slot, byte _usageCounter) : this()
        {
        }

        public int CompareTo(EntityId _other)
        {
            return m_id.CompareTo(_other.m_id);
        }
    }
}
