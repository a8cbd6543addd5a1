using System;

namespace Assets.Scripts.Mission.Logic
{
    public partial struct EntityId : IComparable<EntityId>
    {
        /// <summary>
        /// Never assigned, so it is slot 0 with usage 0; EntityManager never hands out slot 0.
        /// </summary>
        public static readonly EntityId InvalidId;

        /// <summary>
        /// No entity: the invalid id.
        /// </summary>
        public static readonly EntityId None = InvalidId;

        public readonly uint Slot;

        /// <summary>
        /// A byte: after 255 it wraps to 0 on the next reuse of the slot.
        /// </summary>
        public readonly byte UsageCounter;

        private readonly uint m_id;

        private string m_name;

        /// <summary>
        /// Example: slot 3 with usage 2 gives id 770 (3 × 256 + 2). EntityManager keeps slots below
        /// 2000, so the shift loses no bits.
        /// </summary>
        public EntityId(uint _slot, byte _usageCounter) : this()
        {
            Slot = _slot;
            UsageCounter = _usageCounter;
            // the slot and its usage together: ids order by slot, then by reuse
            m_id = (_slot << 8) | _usageCounter;
        }

        public int CompareTo(EntityId _other)
        {
            return m_id.CompareTo(_other.m_id);
        }

        /// <summary>
        /// True when this id names an entity, i.e. it is not the invalid id.
        /// </summary>
        public bool IsValid()
        {
            return this != InvalidId;
        }

        public static bool operator ==(EntityId _left, EntityId _right)
        {
            // m_id is derived from the other two fields, so this agrees with comparing m_id alone.
            return _left.m_id == _right.m_id && _left.Slot == _right.Slot && _left.UsageCounter == _right.UsageCounter;
        }

        public static bool operator !=(EntityId _left, EntityId _right)
        {
            return !(_left == _right);
        }

        public override bool Equals(object _other)
        {
            return _other is EntityId && this == (EntityId)_other;
        }

        public override int GetHashCode()
        {
            return (int)(m_id ^ (Slot << 8) ^ UsageCounter);
        }
    }
}
