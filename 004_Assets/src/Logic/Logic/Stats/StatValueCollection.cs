using System;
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

		public StatValueCollection.EAccessMode AccessMode
		{
			set
			{
				this.m_AccessMode = value;
			}
		}

		public StatValueCollection()
		{
		}

		public StatValueCollection(IStatsHelper[] _helpers, StatValueCollection.EType _type, IReadonlyStatValueCollection _owner)
		{
			this.m_StatsHelpers = _helpers;
			this.m_Type = _type;
			this.m_Owner = _owner;
			StatTypes.StatsRange range = this.Range;
			this.m_StatValues = new IManagedStatValueBase[range.End - range.Start];
			this.m_StickyFlags = new bool[range.End - range.Start];
		}

		public StatValueCollection(IStatsHelper[] _helpers, IReadonlyStatValueCollection _owner, IReadonlyStatValueCollection _template, IDataReader _dataReader) : this(_helpers, (_owner is IStatValueCollection) ? StatValueCollection.EType.Instance : StatValueCollection.EType.Definition, _owner)
		{
			this.Read(_dataReader);
		}

		public StatValueCollection(IStatsHelper[] _helpers, IReadonlyStatValueCollection _owner, IReadonlyStatValueCollection _template) : this(_helpers, (_owner is IStatValueCollection) ? StatValueCollection.EType.Instance : StatValueCollection.EType.Definition, _owner)
		{
			StatTypes.StatsRange range = this.Range;
			for (int i = (int)range.Start; i < (int)range.End; i++)
			{
				StatTypes.EStatType dst = (StatTypes.EStatType)i;
				IStatValueBase _statValue = _template.GetValue(dst);
				if (_statValue != null && !_statValue.IsReserved)
				{
					this.SetIfNotEqual(_statValue, dst);
				}
			}
		}

		public void Copy<T>(StatTypes.EStatType _src, StatTypes.EStatType _dst) where T : struct
		{
			this.Set<T>(_dst, this.Get<T>(_src));
		}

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

		public void Set<T>(StatTypes.EStatType _dst, T _value) where T : struct
		{
			int dstIndex = (int)(_dst - this.Range.Start);
			this.GetStatValue(dstIndex, _dst).Value = _value;
		}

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

		public void SetIsSticky(StatTypes.EStatType _statType, bool _isSticky)
		{
			this.m_StickyFlags[(int)(_statType - this.Range.Start)] = _isSticky;
		}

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

		public void Assign(IReadonlyStatValueCollection _source)
		{
			for (int i = 0; i < this.m_StatValues.Length; i++)
			{
				IStatValueBase statValueBase = this.m_StatValues[i];
				if (statValueBase != null)
				{
					IStatValueBase statValueBase2 = _source.GetValue((StatTypes.EStatType)(i + (int)this.Range.Start));
					if (statValueBase2 != null)
					{
						statValueBase.ValueObject = statValueBase2.ValueObject;
					}
				}
			}
		}

		public void Serialize(DataSerializerBase _s, StatValueCollection _template)
		{
			int num = Mathf.Max((int)this.Range.End, (int)_template.Range.End) - Mathf.Min((int)this.Range.Start, (int)_template.Range.Start);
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
					bool flag = value.HasDefaultValue;
					if (category != StatTypes.EStatCategory.Immutable && !flag && category != StatTypes.EStatCategory.Computed)
					{
						IStatValueBase value2 = _template.GetValue((StatTypes.EStatType)i);
						if (value2 == null || !value2.HasEqualValue(value))
						{
							array[num2++] = i;
						}
					}
				}
				i++;
			}
			_s.SerializeClassTemplateIf("ValueDictionary", this.LogId, _template, TemplateSerializationContext.Overrides, delegate(DataSerializerBase serializer)
			{
				serializer.SerializeClassTemplateIfNamed("Default", delegate(DataSerializerBase serializer2)
				{
					serializer2.SerializeClassList<IReadonlyStatValueCollection, IStatValueBase>("Values", null, _template, array, num2, (DataSerializerBase _s2, IStatValueBase _a, IReadonlyStatValueCollection _t, int _i) => _s2.SerializeObject<IStatValueBase, IReadonlyStatValueCollection>("Values", null, _a, _t, new OfferDataSerializationContext
					{
						ClassTemplate = ((_t == null) ? null : _t.GetValue((StatTypes.EStatType)_i)),
						ClassName = ((_t == null) ? "ClassTemplate" : "AssetGuid")
					}), false);
				}, SerializationExtensionMethods.DoNothingList<AchievementAsset>(), this.LogId, TemplateSerializationContext.Overrides);
				serializer.SerializeClassTemplateIfNamed("Entity", delegate(DataSerializerBase serializer2)
				{
					serializer2.SerializeClassList<IReadonlyStatValueCollection, IStatValueBase>("Values", null, _template, array, num2, (DataSerializerBase _s2, IStatValueBase _a, IReadonlyStatValueCollection _t, int _i) => _s2.SerializeObject<IStatValueBase, IReadonlyStatValueCollection>("Values", null, _a, _t, null), false);
				}, SerializationExtensionMethods.DoNothingList<AchievementAsset>(), this.LogId, TemplateSerializationContext.Overrides);
				serializer.SerializeClassTemplateIfNamed("Instance", delegate(DataSerializerBase serializer2)
				{
				}, SerializationExtensionMethods.DoNothingList<AchievementAsset>(), this.LogId, TemplateSerializationContext.Overrides);
				serializer.SerializeClassTemplateIfNamed("NetworkInstance", delegate(DataSerializerBase serializer2)
				{
				}, SerializationExtensionMethods.DoNothingList<AchievementAsset>(), this.LogId, TemplateSerializationContext.Overrides);
			}, SerializationExtensionMethods.DoNothingList<AchievementAsset>());
		}

		public void OnValueChanged<T>(IReadonlyStatValueBase _statValue, T _previousValue)
		{
			if (this.m_statValueChangedHandler != null)
			{
				this.m_statValueChangedHandler(_statValue, _previousValue);
			}
		}

		public void UpdateComputedFrame(IStatValueCollection _stats, IInstanceCarrier _instanceCarrier, float _timeDelta)
		{
			for (int i = 0; i < this.m_StatsHelpers.Length; i++)
			{
				this.m_StatsHelpers[i].UpdateComputedFrame(_stats, _instanceCarrier, _timeDelta);
			}
		}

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

		public void InitializeMutable(IStatValueCollection _stats, IInstanceCarrier _instanceCarrier)
		{
			for (int i = 0; i < this.m_StatsHelpers.Length; i++)
			{
				this.m_StatsHelpers[i].InitializeMutable(_stats, _instanceCarrier);
			}
		}

		private void Read(IDataReader _node)
		{
			IDataReader node = _node.GetNode("ValueDictionary");
			node.ForEachAs<IDataReader, StatTypes.EStatType>(delegate(IDataReader _v)
			{
				if (this.GetValue(_v.GetDictionaryKeyAs<StatTypes.EStatType>()) == null)
				{
					XDebug.Singleton.AlwaysAssert(false, "Trying to read stat '" + _v.GetDictionaryKeyAs<StatTypes.EStatType>().ToStr() + "' from '" + _v.LogId + "', but it doesn't exist in this value dictionary");
				}
				IManagedStatValueBase statValue = this.GetStatValue(_v.GetDictionaryKeyAs<StatTypes.EStatType>());
				statValue.Read(_v);
			});
		}

		static StatValueCollection()
		{
		}

		private static string kStatValueCollection;

		private static string kStatValuesEnumType;

		private static string kType;

		private static string kElement;

		private StatValueCollection.EAccessMode m_AccessMode;

		private readonly IStatsHelper[] m_StatsHelpers;

		private readonly IManagedStatValueBase[] m_StatValues;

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

		private StatValueCollection.StatValueChangedEventHandler m_statValueChangedHandler;

		public enum EAccessMode
		{
			Initialization,
			WriteMutable,
			WriteComputed,
			WriteComputedExplicit,
			Count
		}

		public enum EType
		{
			Definition,
			Instance
		}

		public delegate void StatValueChangedEventHandler(IReadonlyStatValueBase _statValue, object _previousValue);
	}
}
