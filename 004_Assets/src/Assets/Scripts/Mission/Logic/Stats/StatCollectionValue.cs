/*
 * A stat value that holds an ordered list of struct values of type T and offers typed and
 * object-typed ways to read and change it. Equality compares elements position by position, and an
 * empty list counts as the default value. The mutators return the value itself so calls can be
 * chained. The object-typed variants cast to T, so they throw on a value of another type, except
 * ContainsObject, which answers false instead. Buff application, Reset, reading, serialisation and
 * the ValueObject setter have empty bodies here.
 */
using System.Collections.Generic;
using Assets.Scripts.Mission.Utilities;
using SharedBaseLib;
using SharedBaseLib.Core;
using SharedBaseLib.Serialization;

namespace Assets.Scripts.Mission.Logic.Stats
{
    public class StatCollectionValue<T> : StatValueBase<T>, IStatCollectionValue<T>, IReadonlyStatCollectionValue<T>, IDataSerializable, IReadonlyStatCollectionValueBase, IStatCollectionValueBase, IReadonlyStatValueBase, IStatValueBase, IManagedStatValueBase, IAcierDataSerializable, IAcierDataTemplateSerializable, IAcierDataDeSerializable where T : struct
    {
        /// <summary>
        /// Order matters, because HasEqualValue compares index by index, so [1, 2] and [2, 1]
        /// differ.
        /// </summary>
        protected BBList<T> m_Collection;

        public StatCollectionValue(StatTypes.EStatType _statType, StatValueCollection _statValueCollection) : base(_statType, _statValueCollection)
        {
            this.m_Collection = new BBList<T>();
        }

        /// <summary>
        /// A collection value of the stat named <paramref name="_statName"/> (Invalid when no stat has that name) holding the one value given.
        /// </summary>
        public StatCollectionValue(string _statName, double _value) : this(StatCollectionValue<T>.ParseStatType(_statName), null)
        {
            this.m_Collection.Add((T)System.Convert.ChangeType(_value, typeof(T)));
        }

        private static StatTypes.EStatType ParseStatType(string _statName)
        {
            StatTypes.EStatType statType;
            // Enum.TryParse as called here is case-sensitive and also accepts numeric strings. Any
            // other name falls back to Invalid instead of throwing.
            return System.Enum.TryParse<StatTypes.EStatType>(_statName, out statType) ? statType : StatTypes.EStatType.Invalid;
        }

        public int Count
        {
            get
            {
                return this.m_Collection.Count;
            }
        }

        public override bool HasDefaultValue
        {
            get
            {
                // Only the element count matters: an empty list is the default, and any element at
                // all is not.
                return this.m_Collection.Count == 0;
            }
        }

        public override bool HasEqualValue(IReadonlyStatValueBase _other)
        {
            // A value of another T fails the cast and yields false even if it holds equal numbers.
            // The stat type itself is never compared.
            StatCollectionValue<T> other = _other as StatCollectionValue<T>;
            if (other == null || other.Count != this.Count)
            {
                return false;
            }
            for (int i = 0; i < this.Count; i++)
            {
                if (!this.m_Collection[i].Equals(other.m_Collection[i]))
                {
                    return false;
                }
            }
            return true;
        }

        public override IReadonlyStatValueBase Clone(StatValueCollection _newStatValueCollection)
        {
            // The clone is bound to the given collection, and since the elements are structs, its
            // list does not share values with this one.
            StatCollectionValue<T> clone = new StatCollectionValue<T>(this.StatType, _newStatValueCollection);
            clone.m_Collection.AddRange(this.m_Collection);
            return clone;
        }

        public bool Contains(T _value)
        {
            return this.m_Collection.Contains(_value);
        }

        public bool ContainsObject(object _value)
        {
            // A value of the wrong type, or null, gives false instead of throwing.
            return _value is T && this.Contains((T)_value);
        }

        public T GetValue(int _idx)
        {
            return this.m_Collection[_idx];
        }

        public object GetValueObject(int _idx)
        {
            // Boxes the element, so changing the returned object does not change the list.
            return this.GetValue(_idx);
        }

        public T[] GetValuesCopy()
        {
            return this.m_Collection.ToArray();
        }

        public IStatCollectionValue<T> Clear()
        {
            this.m_Collection.Clear();
            return this;
        }

        public IStatCollectionValue<T> Add(T _value)
        {
            this.m_Collection.Add(_value);
            return this;
        }

        public IStatCollectionValue<T> Add(IList<T> _values)
        {
            this.m_Collection.AddRange(_values);
            return this;
        }

        public IStatCollectionValue<T> Remove(T _value)
        {
            this.m_Collection.Remove(_value);
            return this;
        }

        public IStatCollectionValue<T> SetValue(T _value, int _idx)
        {
            this.m_Collection[_idx] = _value;
            return this;
        }

        public IStatCollectionValueBase ClearObject()
        {
            return this.Clear();
        }

        public IStatCollectionValueBase AddObject(object _value)
        {
            // This is an unboxing cast, so a value boxed as another type throws
            // InvalidCastException. For example, an int passed when T is long throws. RemoveObject
            // and SetValueObject behave the same way.
            return this.Add((T)_value);
        }

        public IStatCollectionValueBase RemoveObject(object _value)
        {
            return this.Remove((T)_value);
        }

        public IStatCollectionValueBase SetValueObject(object _value, int _idx)
        {
            return this.SetValue((T)_value, _idx);
        }

        /// <summary>
        /// Empty body, so applying a buff leaves the list unchanged.
        /// </summary>
        public override void ApplyBuff(IBuff _buff, IEntity _entity)
        {
        }

        public void Reset()
        {
        }

        public override object ValueObject
        {
            get
            {
                // Readers get an array from GetValuesCopy, not the list itself.
                return this.GetValuesCopy();
            }
            set
            {
            }
        }

        public virtual void Read(IDataReader _dataReader)
        {
        }

        public virtual void Serialize(string _name, DataSerializerBase _s, object _customData = null)
        {
        }
    }
}
