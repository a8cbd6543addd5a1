/*
 * Concrete stat slot storing one struct value of type T for a stat, owned by a
 * StatValueCollection. Value and the boxed ValueObject read and write the stored field. Buffs
 * modify the field by reference. Clone copies the value into a new slot for another collection,
 * and Read parses the value from text.
 */
using Assets.Scripts.Mission.Utilities;
using SharedBaseLib.Serialization;
using SharedBaseLib;

namespace Assets.Scripts.Mission.Logic.Stats
{
	public class StatValue<T> : StatValueBase<T>, IStatValue<T>, IReadonlyStatValue<T>, IReadonlyStatValueBase, IStatValueBase, IManagedStatValueBase, IDataSerializable, IAcierDataSerializable, IAcierDataTemplateSerializable, IAcierDataDeSerializable where T : struct
	{
		public StatValue(StatTypes.EStatType _statType, StatValueCollection _statValueCollection) : base(_statType, _statValueCollection)
		{
		}

		/// <summary>
		/// Plain field access: neither setter checks IsWritingAllowed or raises the collection's
		/// StatValueChanged event.
		/// </summary>
		public T Value
		{
			get
			{
				return this.m_value;
			}
			set
			{
				this.m_value = value;
			}
		}

		public void Reset()
		{
		}

		/// <summary>
		/// s_DefaultValue is never assigned, so it is default(T). An int stat holding 0 or a bool
		/// holding false counts as default, and StatValueCollection.Serialize skips such stats when
		/// writing.
		/// </summary>
		public override bool HasDefaultValue
		{
			get
			{
				return this.m_value.Equals(StatValue<T>.s_DefaultValue);
			}
		}

		/// <summary>
		/// False when the other slot stores a different T, even if the numbers match: an int slot
		/// holding 1 and a float slot holding 1 compare unequal.
		/// </summary>
		public override bool HasEqualValue(IReadonlyStatValueBase _other)
		{
			IReadonlyStatValue<T> other = _other as IReadonlyStatValue<T>;
			return other != null && this.m_value.Equals(other.Value);
		}

		public override IReadonlyStatValueBase Clone(StatValueCollection _newStatValueCollection)
		{
			return new StatValue<T>(this.StatType, _newStatValueCollection)
			{
				m_value = this.m_value
			};
		}

		public override object ValueObject
		{
			get
			{
				return this.m_value;
			}
			// A mismatched type only logs through Debug.Assert, and the cast below then throws
			// InvalidCastException. A null value throws earlier, while value.GetType() builds the
			// message.
			set
			{
				if (!(value is T))
				{
					UnityEngine.Debug.Assert(false, string.Concat(new object[]
					{
						"ValueObject is not of compatible type, '",
						this.StatType.ToString(),
						"'. Expected '",
						typeof(T),
						"', got '",
						value.GetType(),
						"'."
					}));
				}
				this.m_value = (T)((object)value);
			}
		}

		/// <summary>
		/// The field is passed by ref, so the buff's modifier changes the stored value directly.
		/// </summary>
		public override void ApplyBuff(IBuff _buff, IEntity _entity)
		{
			_buff.RunModifier<T>(_entity, this.StatType, ref this.m_value);
		}

		/// <summary>
		/// When T is an enum, the text is parsed as a member name; otherwise Convert.ChangeType
		/// parses it under the invariant culture, so "0.5" reads as 0.5 in every locale. Types that
		/// are not IConvertible, such as Vector3, throw here.
		/// </summary>
		public void Read(IDataReader _dataReader)
		{
			this.m_value = (T)(typeof(T).IsEnum ? System.Enum.Parse(typeof(T), _dataReader.ReadString()) : System.Convert.ChangeType(_dataReader.ReadString(), typeof(T), System.Globalization.CultureInfo.InvariantCulture));
		}

		public virtual void Serialize(string _name, DataSerializerBase _s, object _customData = null)
		{
		}

		static StatValue()
		{
		}

		private static readonly T s_DefaultValue;

		private T m_value;
	}
}
