/*
 * Holds the stat values of one definition or instance. The helpers passed in decide which
 * EStatType numbers the collection spans (Range) and which it actually holds (Contains). Values
 * live in an array indexed by stat number minus Range.Start and are created lazily by cloning
 * StatTypes templates. IsWritingAllowed, which StatValueBase consults, gates writes by collection
 * type, access mode and stat category. The template constructor and Read fill values, Serialize
 * writes mutable values that differ from a template, and the Update and Initialize methods fan out
 * to the helpers in array order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using SharedBaseLib;
using SharedBaseLib.Serialization;
using UnityEngine;
using AcierProtocol;
using Assets.Scripts.Mission.Utilities;
using Assets.Scripts.Mission.UI.LogicInterface;
using Assets.Scripts.Mission.Logic.Combat;
using Assets.Scripts.Mission.Logic.RuleSystem;
using Assets.Scripts.Mission.Logic.Components;

namespace Assets.Scripts.Mission.Logic.Stats
{
	public partial class StatValueCollection : IReadonlyStatValueCollection, IStatValueCollection, IAcierDataSerializable, IAcierDataTemplateSerializable
	{
		/// <summary>
		/// Public event that forwards to the private accessor pair, so adding and removing handlers
		/// both lock on this instance.
		/// </summary>
		public event StatValueCollection.StatValueChangedEventHandler StatValueChanged
		{
			add
			{
				this.m_StatValueChanged += value;
			}
			remove
			{
				this.m_StatValueChanged -= value;
			}
		}

		private event StatValueCollection.StatValueChangedEventHandler m_StatValueChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.m_statValueChangedHandler = (StatValueCollection.StatValueChangedEventHandler)Delegate.Combine(this.m_statValueChangedHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.m_statValueChangedHandler = (StatValueCollection.StatValueChangedEventHandler)Delegate.Remove(this.m_statValueChangedHandler, value);
			}
		}

		/// <summary>
		/// Write-only. Left unset, it stays Initialization (0), and in that mode IsWritingAllowed
		/// accepts every stat.
		/// </summary>
		public StatValueCollection.EAccessMode AccessMode
		{
			set
			{
				this.m_AccessMode = value;
			}
		}

		/// <summary>
		/// Sets no helpers and no storage: Range then becomes 0..0 and m_StatValues stays null.
		/// </summary>
		public StatValueCollection()
		{
		}

		/// <summary>
		/// Storage is sized from the helpers' combined Range. For a Player-only helper (177..320)
		/// that is 143 slots, including marker and gap positions, and every slot is null until
		/// first accessed.
		/// </summary>
		public StatValueCollection(IStatsHelper[] _helpers, StatValueCollection.EType _type, IReadonlyStatValueCollection _owner)
		{
			this.m_StatsHelpers = _helpers;
			this.m_Type = _type;
			this.m_Owner = _owner;
			StatTypes.StatsRange range = this.Range;
			this.m_StatValues = new IManagedStatValueBase[range.End - range.Start];
			this.m_StickyFlags = new bool[range.End - range.Start];
		}

		/// <summary>
		/// An owner that is a writable IStatValueCollection makes this collection an Instance,
		/// otherwise a Definition; the values then come from the reader.
		/// </summary>
		public StatValueCollection(IStatsHelper[] _helpers, IReadonlyStatValueCollection _owner, IReadonlyStatValueCollection _template, IDataReader _dataReader) : this(_helpers, (_owner is IStatValueCollection) ? StatValueCollection.EType.Instance : StatValueCollection.EType.Definition, _owner)
		{
			this.Read(_dataReader);
		}

		/// <summary>
		/// Copies every non-reserved stat the template holds within this Range. SetIfNotEqual
		/// creates the slot here even when its value already matches.
		/// </summary>
		public StatValueCollection(IStatsHelper[] _helpers, IReadonlyStatValueCollection _owner, IReadonlyStatValueCollection _template) : this(_helpers, (_owner is IStatValueCollection) ? StatValueCollection.EType.Instance : StatValueCollection.EType.Definition, _owner)
		{
			StatTypes.StatsRange range = this.Range;
			for (int i = (int)range.Start; i < (int)range.End; i++)
			{
				StatTypes.EStatType dst = (StatTypes.EStatType)i;
				IStatValueBase _statValue = _template.GetReadonlyStatValueBase(dst) as IStatValueBase;
				if (_statValue != null && !_statValue.IsReserved)
				{
					this.SetIfNotEqual(_statValue, dst);
				}
			}
		}

		/// <summary>
		/// Reads _src as T and writes it to _dst. Both stats must be held and stored as T,
		/// otherwise Get throws.
		/// </summary>
		public void Copy<T>(StatTypes.EStatType _src, StatTypes.EStatType _dst) where T : struct
		{
			this.Set<T>(_dst, this.Get<T>(_src));
		}

		/// <summary>
		/// Non-generic wrappers over Copy&lt;T&gt;, one per stored type.
		/// </summary>
		public void Copy_float(StatTypes.EStatType _src, StatTypes.EStatType _dst)
		{
			this.Copy<float>(_src, _dst);
		}

		public void Copy_int(StatTypes.EStatType _src, StatTypes.EStatType _dst)
		{
			this.Copy<int>(_src, _dst);
		}

		public void Copy_EntityId(StatTypes.EStatType _src, StatTypes.EStatType _dst)
		{
			this.Copy<EntityId>(_src, _dst);
		}

		public void Copy_bool(StatTypes.EStatType _src, StatTypes.EStatType _dst)
		{
			this.Copy<bool>(_src, _dst);
		}

		public void Copy_ESkillType(StatTypes.EStatType _src, StatTypes.EStatType _dst)
		{
			this.Copy<Enum<SkillTypes>>(_src, _dst);
		}

		public void Copy_ETriggerCategoryFlags(StatTypes.EStatType _src, StatTypes.EStatType _dst)
		{
			this.Copy<ETriggerCategoryFlags>(_src, _dst);
		}

		public void Copy_EHidingSpotFlags(StatTypes.EStatType _src, StatTypes.EStatType _dst)
		{
			this.Copy<EHidingSpotFlags>(_src, _dst);
		}

		public void Copy_EDetectionRange(StatTypes.EStatType _src, StatTypes.EStatType _dst)
		{
			this.Copy<EDetectionRange>(_src, _dst);
		}

		public void Copy_Vector3(StatTypes.EStatType _src, StatTypes.EStatType _dst)
		{
			this.Copy<Vector3>(_src, _dst);
		}

		public void Copy_EMapIconType(StatTypes.EStatType _src, StatTypes.EStatType _dst)
		{
			this.Copy<EMapIconType>(_src, _dst);
		}

		/// <summary>
		/// The index is the stat number minus Range.Start, so Player_Level (179) in a collection
		/// starting at 177 is slot 2. Precondition: _dst lies inside Range, since numbers outside
		/// it index past the array. Writability is not consulted here.
		/// </summary>
		public void Set<T>(StatTypes.EStatType _dst, T _value) where T : struct
		{
			int dstIndex = (int)(_dst - this.Range.Start);
			this.GetStatValue(dstIndex, _dst).ValueObject = _value;
		}

		/// <summary>
		/// Non-generic wrappers over Set&lt;T&gt;, one per stored type.
		/// </summary>
		public void Set_float(StatTypes.EStatType _dst, float _value)
		{
			this.Set<float>(_dst, _value);
		}

		public void Set_int(StatTypes.EStatType _dst, int _value)
		{
			this.Set<int>(_dst, _value);
		}

		public void Set_EntityId(StatTypes.EStatType _dst, EntityId _value)
		{
			this.Set<EntityId>(_dst, _value);
		}

		public void Set_bool(StatTypes.EStatType _dst, bool _value)
		{
			this.Set<bool>(_dst, _value);
		}

		public void Set_ESkillType(StatTypes.EStatType _dst, Enum<SkillTypes> _value)
		{
			this.Set<Enum<SkillTypes>>(_dst, _value);
		}

		public void Set_EApplyDamageFlags(StatTypes.EStatType _dst, EApplyDamageFlags _value)
		{
			this.Set<EApplyDamageFlags>(_dst, _value);
		}

		public void Set_ETriggerCategoryFlags(StatTypes.EStatType _dst, ETriggerCategoryFlags _value)
		{
			this.Set<ETriggerCategoryFlags>(_dst, _value);
		}

		public void Set_EHidingSpotFlags(StatTypes.EStatType _dst, EHidingSpotFlags _value)
		{
			this.Set<EHidingSpotFlags>(_dst, _value);
		}

		public void Set_EDetectionRange(StatTypes.EStatType _dst, EDetectionRange _value)
		{
			this.Set<EDetectionRange>(_dst, _value);
		}

		public void Set_Vector3(StatTypes.EStatType _dst, Vector3 _value)
		{
			this.Set<Vector3>(_dst, _value);
		}

		public void Set_EMapIconType(StatTypes.EStatType _dst, EMapIconType _value)
		{
			this.Set<EMapIconType>(_dst, _value);
		}

		/// <summary>
		/// Sticky stats are skipped by Reset. The index is computed as in Set, so the same range
		/// precondition applies.
		/// </summary>
		public void SetIsSticky(StatTypes.EStatType _statType, bool _isSticky)
		{
			this.m_StickyFlags[(int)(_statType - this.Range.Start)] = _isSticky;
		}

		/// <summary>
		/// Walks every position of Range and skips the sticky ones. GetStatValue creates a slot for
		/// each remaining position before Reset is called on it.
		/// </summary>
		public void Reset()
		{
			StatTypes.StatsRange range = this.Range;
			for (int i = (int)range.Start; i < (int)range.End; i++)
			{
				if (!this.m_StickyFlags[i - (int)range.Start])
				{
					StatTypes.EStatType statType = (StatTypes.EStatType)i;
					IManagedStatValueBase statValue = this.GetStatValue(i - (int)range.Start, statType);
					if (statValue != null)
					{
						statValue.Reset();
						this.m_StickyFlags[i - (int)range.Start] = false;
					}
				}
			}
		}

		/// <summary>
		/// Copies values, matched by stat number, only into slots this collection has already
		/// created. Slots the source does not hold keep their current value.
		/// </summary>
		public void Assign(IReadonlyStatValueCollection _source)
		{
			for (int i = 0; i < this.m_StatValues.Length; i++)
			{
				IStatValueBase statValueBase = this.m_StatValues[i];
				if (statValueBase != null)
				{
					IStatValueBase statValueBase2 = _source.GetReadonlyStatValueBase((StatTypes.EStatType)(i + (int)this.Range.Start)) as IStatValueBase;
					if (statValueBase2 != null)
					{
						statValueBase.ValueObject = statValueBase2.ValueObject;
					}
				}
			}
		}

		/// <summary>
		/// A stat is listed only if it is neither Immutable nor Computed, is not at its default
		/// while writing, and differs from the template's value or is absent there. The index
		/// buffer spans the union of both ranges: 177..320 against a template at 152..320 gives 168
		/// entries.
		/// </summary>
		public void Serialize(DataSerializerBase _s, StatValueCollection _template)
		{
			StatTypes.StatsRange templateRange = (_template == null) ? this.Range : _template.Range;
			int num = Mathf.Max((int)this.Range.End, (int)templateRange.End) - Mathf.Min((int)this.Range.Start, (int)templateRange.Start);
			int[] array = new int[num];
			StatTypes.StatsRange range = this.Range;
			int i = (int)range.Start;
			int num2 = 0;
			while (i < (int)range.End)
			{
				IStatValueBase value = this.GetValue((StatTypes.EStatType)i);
				if (value != null)
				{
					StatTypes.EStatCategory category = StatTypes.StatTypeValues[(int)value.StatType].GetCategory();
					// Applies only when writing, so when reading a stat is never skipped for being
					// at its default.
					bool flag = value.HasDefaultValue && !_s.IsReader;
					if (category != StatTypes.EStatCategory.Immutable && !flag && category != StatTypes.EStatCategory.Computed)
					{
						IStatValueBase value2 = (_template == null) ? null : _template.GetValue((StatTypes.EStatType)i);
						if (value2 == null || !value2.HasEqualValue(value))
						{
							array[num2++] = i;
						}
					}
				}
				i++;
			}
			if (!_s.SerializeEnter("ValueDictionary"))
			{
				// Each listed stat is serialized under its enum name, with the template's slot (or
				// null) passed as custom data.
				for (int j = 0; j < num2; j++)
				{
					StatTypes.EStatType statType = (StatTypes.EStatType)array[j];
					this.GetStatValue(statType).Serialize(statType.ToString(), _s, (_template == null) ? null : _template.GetReadonlyStatValueBase(statType));
				}
			}
			_s.SerializeExit("ValueDictionary");
		}

		/// <summary>
		/// Boxes the previous value for the handler and does nothing when no handler is subscribed.
		/// Handlers run on the calling thread in subscription order.
		/// </summary>
		public void OnValueChanged<T>(IReadonlyStatValueBase _statValue, T _previousValue)
		{
			if (this.m_statValueChangedHandler != null)
			{
				this.m_statValueChangedHandler(_statValue, _previousValue);
			}
		}

		/// <summary>
		/// Helpers update in array order, so a helper sees any computed values an earlier helper
		/// wrote in the same call.
		/// </summary>
		public void UpdateComputedFrame(IStatValueCollection _stats, IInstanceCarrier _instanceCarrier, float _timeDelta)
		{
			for (int i = 0; i < this.m_StatsHelpers.Length; i++)
			{
				this.m_StatsHelpers[i].UpdateComputedFrame(_stats, _instanceCarrier, _timeDelta);
			}
		}

		/// <summary>
		/// Same fan-out as UpdateComputedFrame, once per turn step.
		/// </summary>
		public void UpdateComputedTurn(IStatValueCollection _stats, IInstanceCarrier _instanceCarrier, int _deltaTurns)
		{
			for (int i = 0; i < this.m_StatsHelpers.Length; i++)
			{
				this.m_StatsHelpers[i].UpdateComputedTurn(_stats, _instanceCarrier, _deltaTurns);
			}
		}

		public void UpdateComputedExplicit(IStatValueCollection _stats, IInstanceCarrier _instanceCarrier)
		{
			for (int i = 0; i < this.m_StatsHelpers.Length; i++)
			{
				this.m_StatsHelpers[i].UpdateComputedExplicit(_stats, _instanceCarrier);
			}
		}

		/// <summary>
		/// Lets each helper set its mutable starting values, in helper order.
		/// </summary>
		public void InitializeMutable(IStatValueCollection _stats, IInstanceCarrier _instanceCarrier)
		{
			for (int i = 0; i < this.m_StatsHelpers.Length; i++)
			{
				this.m_StatsHelpers[i].InitializeMutable(_stats, _instanceCarrier);
			}
		}

		/// <summary>
		/// Each child of ValueDictionary is named after a stat. Names that are not EStatType
		/// members throw from Enum.Parse, and stats this collection does not hold are logged and
		/// skipped. When the indexer yields null, no entries are read.
		/// </summary>
		private void Read(IDataReader _node)
		{
			IDataReader node = _node["ValueDictionary"];
			foreach (IDataReader _v in (IEnumerable)node ?? new IDataReader[0])
			{
				StatTypes.EStatType statType = (StatTypes.EStatType)Enum.Parse(typeof(StatTypes.EStatType), _v.Name.ToString());
				if (this.GetValue(statType) == null)
				{
					Debug.LogError("Trying to read stat '" + statType + "' from '" + this.LogId + "', but it doesn't exist in this value dictionary");
					continue;
				}
				IManagedStatValueBase statValue = this.GetStatValue(statType);
				statValue.Read(_v);
			}
		}

		/// <summary>
		/// Computed once: Start is the lowest and End the highest bound over all three ranges of
		/// every helper. A helper lacking a block has an empty 0..0 range for it, which pulls Start
		/// down to 0. With no helpers the result is 0..0, and Min(start, end) keeps Start from
		/// exceeding End.
		/// </summary>
		public StatTypes.StatsRange Range
		{
			get
			{
				if (this.m_Range == null)
				{
					int start = int.MaxValue;
					int end = 0;
					IStatsHelper[] helpers = this.m_StatsHelpers ?? new IStatsHelper[0];
					for (int i = 0; i < helpers.Length; i++)
					{
						StatTypes.StatsRange[] ranges = new StatTypes.StatsRange[] { helpers[i].ImmutableRange, helpers[i].MutableRange, helpers[i].ComputedRange };
						for (int j = 0; j < ranges.Length; j++)
						{
							start = Mathf.Min(start, (int)ranges[j].Start);
							end = Mathf.Max(end, (int)ranges[j].End);
						}
					}
					this.m_Range = new StatTypes.StatsRange((StatTypes.EStatType)Mathf.Min(start, end), (StatTypes.EStatType)end);
				}
				return this.m_Range;
			}
		}

		public string LogId
		{
			get
			{
				return "StatValueCollection(" + this.m_Type + ")";
			}
		}

		/// <summary>
		/// Throws NullReferenceException when the stat is not held (GetValue returns null) and
		/// InvalidCastException when it is stored as another type. The typed GetStatValue_*
		/// accessors return null in both cases instead.
		/// </summary>
		public T Get<T>(StatTypes.EStatType _src) where T : struct
		{
			return ((IReadonlyStatValue<T>)this.GetValue(_src)).Value;
		}

		/// <summary>
		/// Returns null for numbers outside Range and for numbers no helper's Contains accepts,
		/// which includes every marker; otherwise returns the slot, created on first access. With a
		/// Player helper, Game_MaxDetectionRange (189) lies inside 177..320 but in no Player block,
		/// so the result is null.
		/// </summary>
		public IStatValueBase GetValue(StatTypes.EStatType _statType)
		{
			StatTypes.StatsRange range = this.Range;
			if (_statType < range.Start || _statType >= range.End || !Array.Exists(this.m_StatsHelpers, (IStatsHelper _h) => _h.Contains(_statType)))
			{
				return null;
			}
			return this.GetStatValue(_statType);
		}

		private IManagedStatValueBase GetStatValue(StatTypes.EStatType _statType)
		{
			return this.GetStatValue(_statType - this.Range.Start, _statType);
		}

		/// <summary>
		/// Lazy creation: the first access clones the global template for this stat number into
		/// this collection, so stats that are never touched have no object.
		/// </summary>
		private IManagedStatValueBase GetStatValue(int _index, StatTypes.EStatType _statType)
		{
			if (this.m_StatValues[_index] == null)
			{
				this.m_StatValues[_index] = (IManagedStatValueBase)StatTypes.StatValueTemplates[(int)_statType].Clone(this);
			}
			return this.m_StatValues[_index];
		}

		/// <summary>
		/// Always creates the destination slot, but writes the value only when it differs from the
		/// current one.
		/// </summary>
		public void SetIfNotEqual(IReadonlyStatValueBase _statValue, StatTypes.EStatType _dst)
		{
			IManagedStatValueBase statValue = this.GetStatValue(_dst);
			if (!statValue.HasEqualValue(_statValue))
			{
				statValue.ValueObject = _statValue.ValueObject;
			}
		}

		/// <summary>
		/// Definitions, and any collection still in Initialization mode, accept every stat.
		/// Otherwise WriteMutable allows only Mutable stats and every other mode allows only
		/// Computed ones, so Immutable stats are refused once initialization ends.
		/// </summary>
		public bool IsWritingAllowed(StatTypes.EStatType _type)
		{
			if (this.m_Type == StatValueCollection.EType.Definition || this.m_AccessMode == StatValueCollection.EAccessMode.Initialization)
			{
				return true;
			}
			StatTypes.EStatCategory category = _type.GetCategory();
			return (this.m_AccessMode == StatValueCollection.EAccessMode.WriteMutable) ? (category == StatTypes.EStatCategory.Mutable) : (category == StatTypes.EStatCategory.Computed);
		}

		/// <summary>
		/// True only for stats that a helper owns within Range.
		/// </summary>
		public bool HasStat(StatTypes.EStatType _type)
		{
			return this.GetValue(_type) != null;
		}

		public IReadonlyStatValueBase GetReadonlyStatValueBase(StatTypes.EStatType _statType)
		{
			return this.GetValue(_statType);
		}

		public IStatValueBase GetStatValueBase(StatTypes.EStatType _statType)
		{
			return this.GetValue(_statType);
		}

		public IReadonlyStatCollectionValueBase GetReadonlyStatCollectionValueBase(StatTypes.EStatType _statType)
		{
			return this.GetValue(_statType) as IReadonlyStatCollectionValueBase;
		}

		public IStatCollectionValueBase GetStatCollectionValueBase(StatTypes.EStatType _statType)
		{
			return this.GetValue(_statType) as IStatCollectionValueBase;
		}

		/// <summary>
		/// The typed accessor families below return null, rather than throwing, when the stat is
		/// not held or is stored as another type; the Get_* variants throw instead.
		/// </summary>
		public IReadonlyStatValue<float> GetReadonlyStatValue_float(StatTypes.EStatType _statType)
		{
			return this.GetValue(_statType) as IReadonlyStatValue<float>;
		}

		public IReadonlyStatCollectionValue<float> GetReadonlyStatCollectionValue_float(StatTypes.EStatType _statType)
		{
			return this.GetValue(_statType) as IReadonlyStatCollectionValue<float>;
		}

		public IStatValue<float> GetStatValue_float(StatTypes.EStatType _statType)
		{
			return this.GetValue(_statType) as IStatValue<float>;
		}

		public IStatCollectionValue<float> GetStatCollectionValue_float(StatTypes.EStatType _statType)
		{
			return this.GetValue(_statType) as IStatCollectionValue<float>;
		}

		public float Get_float(StatTypes.EStatType _src)
		{
			return this.Get<float>(_src);
		}

		public IReadonlyStatValue<int> GetReadonlyStatValue_int(StatTypes.EStatType _statType)
		{
			return this.GetValue(_statType) as IReadonlyStatValue<int>;
		}

		public IReadonlyStatCollectionValue<int> GetReadonlyStatCollectionValue_int(StatTypes.EStatType _statType)
		{
			return this.GetValue(_statType) as IReadonlyStatCollectionValue<int>;
		}

		public IStatValue<int> GetStatValue_int(StatTypes.EStatType _statType)
		{
			return this.GetValue(_statType) as IStatValue<int>;
		}

		public IStatCollectionValue<int> GetStatCollectionValue_int(StatTypes.EStatType _statType)
		{
			return this.GetValue(_statType) as IStatCollectionValue<int>;
		}

		public int Get_int(StatTypes.EStatType _src)
		{
			return this.Get<int>(_src);
		}

		public IReadonlyStatValue<EntityId> GetReadonlyStatValue_EntityId(StatTypes.EStatType _statType)
		{
			return this.GetValue(_statType) as IReadonlyStatValue<EntityId>;
		}

		public IReadonlyStatCollectionValue<EntityId> GetReadonlyStatCollectionValue_EntityId(StatTypes.EStatType _statType)
		{
			return this.GetValue(_statType) as IReadonlyStatCollectionValue<EntityId>;
		}

		public IStatValue<EntityId> GetStatValue_EntityId(StatTypes.EStatType _statType)
		{
			return this.GetValue(_statType) as IStatValue<EntityId>;
		}

		public IStatCollectionValue<EntityId> GetStatCollectionValue_EntityId(StatTypes.EStatType _statType)
		{
			return this.GetValue(_statType) as IStatCollectionValue<EntityId>;
		}

		public EntityId Get_EntityId(StatTypes.EStatType _src)
		{
			return this.Get<EntityId>(_src);
		}

		public IReadonlyStatValue<bool> GetReadonlyStatValue_bool(StatTypes.EStatType _statType)
		{
			return this.GetValue(_statType) as IReadonlyStatValue<bool>;
		}

		public IReadonlyStatCollectionValue<bool> GetReadonlyStatCollectionValue_bool(StatTypes.EStatType _statType)
		{
			return this.GetValue(_statType) as IReadonlyStatCollectionValue<bool>;
		}

		public IStatValue<bool> GetStatValue_bool(StatTypes.EStatType _statType)
		{
			return this.GetValue(_statType) as IStatValue<bool>;
		}

		public IStatCollectionValue<bool> GetStatCollectionValue_bool(StatTypes.EStatType _statType)
		{
			return this.GetValue(_statType) as IStatCollectionValue<bool>;
		}

		public bool Get_bool(StatTypes.EStatType _src)
		{
			return this.Get<bool>(_src);
		}

		public IReadonlyStatValue<Enum<SkillTypes>> GetReadonlyStatValue_ESkillType(StatTypes.EStatType _statType)
		{
			return this.GetValue(_statType) as IReadonlyStatValue<Enum<SkillTypes>>;
		}

		public IReadonlyStatCollectionValue<Enum<SkillTypes>> GetReadonlyStatCollectionValue_ESkillType(StatTypes.EStatType _statType)
		{
			return this.GetValue(_statType) as IReadonlyStatCollectionValue<Enum<SkillTypes>>;
		}

		public IStatValue<Enum<SkillTypes>> GetStatValue_ESkillType(StatTypes.EStatType _statType)
		{
			return this.GetValue(_statType) as IStatValue<Enum<SkillTypes>>;
		}

		public IStatCollectionValue<Enum<SkillTypes>> GetStatCollectionValue_ESkillType(StatTypes.EStatType _statType)
		{
			return this.GetValue(_statType) as IStatCollectionValue<Enum<SkillTypes>>;
		}

		public Enum<SkillTypes> Get_ESkillType(StatTypes.EStatType _src)
		{
			return this.Get<Enum<SkillTypes>>(_src);
		}

		public IReadonlyStatValue<EApplyDamageFlags> GetReadonlyStatValue_EApplyDamageFlags(StatTypes.EStatType _statType)
		{
			return this.GetValue(_statType) as IReadonlyStatValue<EApplyDamageFlags>;
		}

		public IReadonlyStatCollectionValue<EApplyDamageFlags> GetReadonlyStatCollectionValue_EApplyDamageFlags(StatTypes.EStatType _statType)
		{
			return this.GetValue(_statType) as IReadonlyStatCollectionValue<EApplyDamageFlags>;
		}

		public IStatValue<EApplyDamageFlags> GetStatValue_EApplyDamageFlags(StatTypes.EStatType _statType)
		{
			return this.GetValue(_statType) as IStatValue<EApplyDamageFlags>;
		}

		public EApplyDamageFlags Get_EApplyDamageFlags(StatTypes.EStatType _src)
		{
			return this.Get<EApplyDamageFlags>(_src);
		}

		public IReadonlyStatValue<ETriggerCategoryFlags> GetReadonlyStatValue_ETriggerCategoryFlags(StatTypes.EStatType _statType)
		{
			return this.GetValue(_statType) as IReadonlyStatValue<ETriggerCategoryFlags>;
		}

		public IReadonlyStatCollectionValue<ETriggerCategoryFlags> GetReadonlyStatCollectionValue_ETriggerCategoryFlags(StatTypes.EStatType _statType)
		{
			return this.GetValue(_statType) as IReadonlyStatCollectionValue<ETriggerCategoryFlags>;
		}

		public IStatValue<ETriggerCategoryFlags> GetStatValue_ETriggerCategoryFlags(StatTypes.EStatType _statType)
		{
			return this.GetValue(_statType) as IStatValue<ETriggerCategoryFlags>;
		}

		public IStatCollectionValue<ETriggerCategoryFlags> GetStatCollectionValue_ETriggerCategoryFlags(StatTypes.EStatType _statType)
		{
			return this.GetValue(_statType) as IStatCollectionValue<ETriggerCategoryFlags>;
		}

		public ETriggerCategoryFlags Get_ETriggerCategoryFlags(StatTypes.EStatType _src)
		{
			return this.Get<ETriggerCategoryFlags>(_src);
		}

		public IReadonlyStatValue<EHidingSpotFlags> GetReadonlyStatValue_EHidingSpotFlags(StatTypes.EStatType _statType)
		{
			return this.GetValue(_statType) as IReadonlyStatValue<EHidingSpotFlags>;
		}

		public IReadonlyStatCollectionValue<EHidingSpotFlags> GetReadonlyStatCollectionValue_EHidingSpotFlags(StatTypes.EStatType _statType)
		{
			return this.GetValue(_statType) as IReadonlyStatCollectionValue<EHidingSpotFlags>;
		}

		public IStatValue<EHidingSpotFlags> GetStatValue_EHidingSpotFlags(StatTypes.EStatType _statType)
		{
			return this.GetValue(_statType) as IStatValue<EHidingSpotFlags>;
		}

		public IStatCollectionValue<EHidingSpotFlags> GetStatCollectionValue_EHidingSpotFlags(StatTypes.EStatType _statType)
		{
			return this.GetValue(_statType) as IStatCollectionValue<EHidingSpotFlags>;
		}

		public EHidingSpotFlags Get_EHidingSpotFlags(StatTypes.EStatType _src)
		{
			return this.Get<EHidingSpotFlags>(_src);
		}

		public IReadonlyStatValue<EDetectionRange> GetReadonlyStatValue_EDetectionRange(StatTypes.EStatType _statType)
		{
			return this.GetValue(_statType) as IReadonlyStatValue<EDetectionRange>;
		}

		public IReadonlyStatCollectionValue<EDetectionRange> GetReadonlyStatCollectionValue_EDetectionRange(StatTypes.EStatType _statType)
		{
			return this.GetValue(_statType) as IReadonlyStatCollectionValue<EDetectionRange>;
		}

		public IStatValue<EDetectionRange> GetStatValue_EDetectionRange(StatTypes.EStatType _statType)
		{
			return this.GetValue(_statType) as IStatValue<EDetectionRange>;
		}

		public IStatCollectionValue<EDetectionRange> GetStatCollectionValue_EDetectionRange(StatTypes.EStatType _statType)
		{
			return this.GetValue(_statType) as IStatCollectionValue<EDetectionRange>;
		}

		public EDetectionRange Get_EDetectionRange(StatTypes.EStatType _src)
		{
			return this.Get<EDetectionRange>(_src);
		}

		public IReadonlyStatValue<EMapIconType> GetReadonlyStatValue_EMapIconType(StatTypes.EStatType _statType)
		{
			return this.GetValue(_statType) as IReadonlyStatValue<EMapIconType>;
		}

		public IReadonlyStatCollectionValue<EMapIconType> GetReadonlyStatCollectionValue_EMapIconType(StatTypes.EStatType _statType)
		{
			return this.GetValue(_statType) as IReadonlyStatCollectionValue<EMapIconType>;
		}

		public IStatValue<EMapIconType> GetStatValue_EMapIconType(StatTypes.EStatType _statType)
		{
			return this.GetValue(_statType) as IStatValue<EMapIconType>;
		}

		public IStatCollectionValue<EMapIconType> GetStatCollectionValue_EMapIconType(StatTypes.EStatType _statType)
		{
			return this.GetValue(_statType) as IStatCollectionValue<EMapIconType>;
		}

		public EMapIconType Get_EMapIconType(StatTypes.EStatType _src)
		{
			return this.Get<EMapIconType>(_src);
		}

		public IReadonlyStatValue<StringCapsule> GetReadonlyStatValue_String(StatTypes.EStatType _statType)
		{
			return this.GetValue(_statType) as IReadonlyStatValue<StringCapsule>;
		}

		public IReadonlyStatCollectionValue<StringCapsule> GetReadonlyStatCollectionValue_String(StatTypes.EStatType _statType)
		{
			return this.GetValue(_statType) as IReadonlyStatCollectionValue<StringCapsule>;
		}

		/// <summary>
		/// A default StringCapsule holds null, so a string stat that was never set yields null.
		/// </summary>
		public string Get_String(StatTypes.EStatType _src)
		{
			return this.Get<StringCapsule>(_src).ToString();
		}

		public void Set_string(StatTypes.EStatType _dst, string _string)
		{
			this.Set<StringCapsule>(_dst, new StringCapsule(_string));
		}

		/// <summary>
		/// Adds _src's value to _dst, then stores and returns the sum: 2.5 plus 1.0 leaves 3.5 in
		/// _dst and returns 3.5. Both stats must be stored as float.
		/// </summary>
		public float AddFloat(StatTypes.EStatType _dst, StatTypes.EStatType _src)
		{
			return this.AddFloat(_dst, this.Get<float>(_src));
		}

		public float AddFloat(StatTypes.EStatType _dst, float _value)
		{
			float value = this.Get<float>(_dst) + _value;
			this.Set<float>(_dst, value);
			return value;
		}

		/// <summary>
		/// Same read-add-write for int stats. The addition wraps silently on overflow unless the
		/// code is built with overflow checking.
		/// </summary>
		public int AddInt(StatTypes.EStatType _dst, StatTypes.EStatType _src)
		{
			return this.AddInt(_dst, this.Get<int>(_src));
		}

		public int AddInt(StatTypes.EStatType _dst, int _value)
		{
			int value = this.Get<int>(_dst) + _value;
			this.Set<int>(_dst, value);
			return value;
		}

		static StatValueCollection()
		{
		}

		private static string kStatValueCollection;

		private static string kStatValuesEnumType;

		private static string kType;

		private static string kElement;

		/// <summary>
		/// Defaults to Initialization, the first member.
		/// </summary>
		private StatValueCollection.EAccessMode m_AccessMode;

		/// <summary>
		/// Decide Range, stat membership and the order of the update fan-out.
		/// </summary>
		private readonly IStatsHelper[] m_StatsHelpers;

		/// <summary>
		/// One slot per Range position, null until GetStatValue creates it.
		/// </summary>
		private readonly IManagedStatValueBase[] m_StatValues;

		/// <summary>
		/// Parallel to m_StatValues; positions marked true are skipped by Reset.
		/// </summary>
		private readonly bool[] m_StickyFlags;

		private readonly StatValueCollection.EType m_Type;

		private readonly IReadonlyStatValueCollection m_Owner;

		private readonly int m_MinStatIndex;

		private readonly int m_MaxStatIndex;

		private readonly int m_ArraySize;

		private static readonly bool[][] s_IsWritingAllowedCache = new bool[][]
		{
			new bool[4],
			new bool[4]
		};

		/// <summary>
		/// Delegate behind the event accessors; handlers are combined into it and removed from it
		/// under the instance lock.
		/// </summary>
		private StatValueCollection.StatValueChangedEventHandler m_statValueChangedHandler;

		/// <summary>
		/// Cached on the first Range read.
		/// </summary>
		private StatTypes.StatsRange m_Range;

		/// <summary>
		/// In IsWritingAllowed, WriteMutable permits Mutable stats, while WriteComputed,
		/// WriteComputedExplicit and Count all permit only Computed stats.
		/// </summary>
		public enum EAccessMode
		{
			Initialization,
			WriteMutable,
			WriteComputed,
			WriteComputedExplicit,
			Count
		}

		/// <summary>
		/// Definition collections accept every write. The owner-based constructors choose Instance
		/// when the owner is an IStatValueCollection.
		/// </summary>
		public enum EType
		{
			Definition,
			Instance
		}

		/// <summary>
		/// The previous value arrives boxed, so a handler casts it back to the stat's type.
		/// </summary>
		public delegate void StatValueChangedEventHandler(IReadonlyStatValueBase _statValue, object _previousValue);
	}
}
