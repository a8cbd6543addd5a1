/*
 * Shared part of every typed stat slot: it stores the stat number and the owning collection. Unit
 * and category are looked up in the StatTypes property table on each read rather than cached.
 * Value storage, comparison, cloning and buff application are left to subclasses such as
 * StatValue<T>.
 */
using System;
using Assets.Scripts.Mission.Utilities;
using SharedBaseLib.Serialization;

namespace Assets.Scripts.Mission.Logic.Stats
{
	public abstract class StatValueBase<T> : IReadonlyStatValueBase, IStatValueBase, IAcierDataSerializable where T : struct
	{
		protected StatValueBase(StatTypes.EStatType _statType, StatValueCollection _statValueCollection)
		{
			this.m_statType = _statType;
			this.m_statValueCollection = _statValueCollection;
		}

		public Type ValueType
		{
			get
			{
				return typeof(T);
			}
		}

		public StatTypes.EStatType StatType
		{
			get
			{
				return this.m_statType;
			}
		}

		public StatTypes.EStatUnit Unit
		{
			get
			{
				return this.m_statType.GetUnit();
			}
		}

		public StatTypes.EStatCategory Category
		{
			get
			{
				return this.m_statType.GetCategory();
			}
		}

		/// <summary>
		/// The three category checks exclude one another, and a stat whose category is Invalid
		/// answers false to all of them.
		/// </summary>
		public bool IsImmutable
		{
			get
			{
				return this.Category == StatTypes.EStatCategory.Immutable;
			}
		}

		public bool IsMutable
		{
			get
			{
				return this.Category == StatTypes.EStatCategory.Mutable;
			}
		}

		public bool IsComputed
		{
			get
			{
				return this.Category == StatTypes.EStatCategory.Computed;
			}
		}

		/// <summary>
		/// The range markers of EStatType (__Start_*, __End_*) hold no value.
		/// </summary>
		public bool IsReserved
		{
			get
			{
				return this.m_statType.ToString().StartsWith("__");
			}
		}

		/// <summary>
		/// A slot without a collection always allows writing; otherwise the collection decides from
		/// its type, its access mode and the stat's category.
		/// </summary>
		public bool IsWritingAllowed
		{
			get
			{
				return this.m_statValueCollection == null || this.m_statValueCollection.IsWritingAllowed(this.m_statType);
			}
		}

		public StatValueCollection StatValueCollection
		{
			get
			{
				return this.m_statValueCollection;
			}
		}

		public abstract void ApplyBuff(IBuff _buff, IEntity _entity);

		public abstract IReadonlyStatValueBase Clone(StatValueCollection _newStatValueCollection);

		public abstract object ValueObject { get; set; }

		public abstract bool HasDefaultValue { get; }

		public abstract bool HasEqualValue(IReadonlyStatValueBase _other);

		private readonly StatTypes.EStatType m_statType;

		private readonly StatValueCollection m_statValueCollection;
	}
}
