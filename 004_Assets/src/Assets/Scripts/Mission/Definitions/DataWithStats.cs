/*
 * Gives a definition its own stat collection. DefinitionWithStats owns one StatValueCollection,
 * serializes it after the base fields, and forwards the collection's copy, set, get and add calls
 * to it, so the definition can stand wherever a stat collection is expected. Copy and Set calls go
 * through the public StatValueCollection property, and the getters, HasStat, the add calls and
 * IsWritingAllowed go through a private interface-typed view of the same object.
 * IDefinitionWithStats hands that collection out only as a read-only interface.
 */
using System;
using System.Collections.Generic;
using SharedBaseLib.Serialization;
using SharedBaseLib.Core;

using Assets.Scripts.Mission.Logic;
using Assets.Scripts.Mission.Logic.Stats;
using static Assets.Scripts.Mission.Logic.Stats.StatTypes;
using Assets.Scripts.Mission.Logic.Combat;
using Assets.Scripts.Mission.Logic.RuleSystem;
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.UI.LogicInterface;

using Database;
using UnityEngine;
using Assets.Scripts.Mission.Utilities;

namespace Assets.Scripts.Mission.Definitions
{
    public static partial class DataWithStats
    {
        public abstract partial class DefinitionWithStats : Data.Definition, Data.IDefinition, DataWithStats.IDefinitionWithStats, IReadonlyStatValueCollection, IStatValueCollection
        {
            /// <summary>
            /// Created with the definition and never replaced. Every forwarding member, Serialize
            /// and the Modify calls in CharacterDefinition all act on this one object.
            /// </summary>
            protected readonly StatValueCollection m_StatValueCollection = new StatValueCollection();

            protected IEnumerable<EStatType> m_ExcludedProperties;

            /// <summary>
            /// Base fields come first, then the stats, with null as the second argument to the
            /// collection's Serialize.
            /// </summary>
            public override void Serialize(DataSerializerBase _s)
            {
                base.Serialize(_s as DataSerializerBase);
                this.m_StatValueCollection.Serialize(_s, null);
            }

            /// <summary>
            /// Copy family: each call passes both stat types unchanged to StatValueCollection. The
            /// generic form takes any struct, and each named form covers one value type. Nothing is
            /// checked here, so missing or mismatched stats are left to the collection.
            /// </summary>
            public void Copy<T>(EStatType _src, EStatType _dst) where T : struct
            {
                this.StatValueCollection.Copy<T>(_src, _dst);
            }

            public void Copy_float(EStatType _src, EStatType _dst)
            {
                this.StatValueCollection.Copy_float(_src, _dst);
            }

            public void Copy_int(EStatType _src, EStatType _dst)
            {
                this.StatValueCollection.Copy_int(_src, _dst);
            }

            public void Copy_EntityId(EStatType _src, EStatType _dst)
            {
                this.StatValueCollection.Copy_EntityId(_src, _dst);
            }

            public void Copy_bool(EStatType _src, EStatType _dst)
            {
                this.StatValueCollection.Copy_bool(_src, _dst);
            }

            public void Copy_ESkillType(EStatType _src, EStatType _dst)
            {
                this.StatValueCollection.Copy_ESkillType(_src, _dst);
            }

            public void Copy_ETriggerCategoryFlags(EStatType _src, EStatType _dst)
            {
                this.StatValueCollection.Copy_ETriggerCategoryFlags(_src, _dst);
            }

            public void Copy_EHidingSpotFlags(EStatType _src, EStatType _dst)
            {
                this.StatValueCollection.Copy_EHidingSpotFlags(_src, _dst);
            }

            public void Copy_EDetectionRange(EStatType _src, EStatType _dst)
            {
                this.StatValueCollection.Copy_EDetectionRange(_src, _dst);
            }

            public void Copy_Vector3(EStatType _src, EStatType _dst)
            {
                this.StatValueCollection.Copy_Vector3(_src, _dst);
            }

            public void Copy_EMapIconType(EStatType _src, EStatType _dst)
            {
                this.StatValueCollection.Copy_EMapIconType(_src, _dst);
            }

            /// <summary>
            /// Set family: writes a value under _dst through the collection. Set_string takes a
            /// plain string, while GetReadonlyStatValue_String hands the value back wrapped as
            /// StringCapsule.
            /// </summary>
            public void Set<T>(EStatType _dst, T _value) where T : struct
            {
                this.StatValueCollection.Set<T>(_dst, _value);
            }

            public void Set_float(EStatType _dst, float _value)
            {
                this.StatValueCollection.Set_float(_dst, _value);
            }

            public void Set_int(EStatType _dst, int _value)
            {
                this.StatValueCollection.Set_int(_dst, _value);
            }

            public void Set_EntityId(EStatType _dst, EntityId _value)
            {
                this.StatValueCollection.Set_EntityId(_dst, _value);
            }

            public void Set_bool(EStatType _dst, bool _value)
            {
                this.StatValueCollection.Set_bool(_dst, _value);
            }

            public void Set_string(EStatType _dst, string _value)
            {
                this.StatValueCollection.Set_string(_dst, _value);
            }

            public void Set_ESkillType(EStatType _dst, Enum<SkillTypes> _value)
            {
                this.StatValueCollection.Set_ESkillType(_dst, _value);
            }

            public void Set_EApplyDamageFlags(EStatType _dst, EApplyDamageFlags _value)
            {
                this.StatValueCollection.Set_EApplyDamageFlags(_dst, _value);
            }

            public void Set_ETriggerCategoryFlags(EStatType _dst, ETriggerCategoryFlags _value)
            {
                this.StatValueCollection.Set_ETriggerCategoryFlags(_dst, _value);
            }

            public void Set_EHidingSpotFlags(EStatType _dst, EHidingSpotFlags _value)
            {
                this.StatValueCollection.Set_EHidingSpotFlags(_dst, _value);
            }

            public void Set_EDetectionRange(EStatType _dst, EDetectionRange _value)
            {
                this.StatValueCollection.Set_EDetectionRange(_dst, _value);
            }

            public void Set_Vector3(EStatType _dst, Vector3 _value)
            {
                this.StatValueCollection.Set_Vector3(_dst, _value);
            }

            public void Set_EMapIconType(EStatType _dst, AcierProtocol.EMapIconType _value)
            {
                this.StatValueCollection.Set_EMapIconType(_dst, _value);
            }

            /// <summary>
            /// Exposes the concrete type, which carries Modify; CharacterDefinition uses it to
            /// write defaults and offsets.
            /// </summary>
            public StatValueCollection StatValueCollection
            {
                get { return this.m_StatValueCollection; }
            }

            /// <summary>
            /// Read-only view of the same object for IDefinitionWithStats callers;
            /// CharacterDefinition casts this kind of view back to StatValueCollection in order to
            /// write.
            /// </summary>
            IReadonlyStatValueCollection DataWithStats.IDefinitionWithStats.StatValueCollection
            {
                get { return this.m_StatValueCollection; }
            }

            /// <summary>
            /// Typed as IStatValueCollection so that the members below bind to the interface's
            /// members, including any explicit interface implementations in the collection.
            /// </summary>
            private IStatValueCollection Values
            {
                get { return this.m_StatValueCollection; }
            }

            /// <summary>
            /// Read-only accessors, one per value kind, each returning the collection's accessor
            /// for the stat; stats that hold a collection of values have their own family further
            /// down.
            /// </summary>
            public IReadonlyStatValueBase GetReadonlyStatValueBase(StatTypes.EStatType _statType)
            {
                return this.Values.GetReadonlyStatValueBase(_statType);
            }

            public IReadonlyStatValue<float> GetReadonlyStatValue_float(StatTypes.EStatType _statType)
            {
                return this.Values.GetReadonlyStatValue_float(_statType);
            }

            public IReadonlyStatValue<int> GetReadonlyStatValue_int(StatTypes.EStatType _statType)
            {
                return this.Values.GetReadonlyStatValue_int(_statType);
            }

            public IReadonlyStatValue<EntityId> GetReadonlyStatValue_EntityId(StatTypes.EStatType _statType)
            {
                return this.Values.GetReadonlyStatValue_EntityId(_statType);
            }

            public IReadonlyStatValue<bool> GetReadonlyStatValue_bool(StatTypes.EStatType _statType)
            {
                return this.Values.GetReadonlyStatValue_bool(_statType);
            }

            public IReadonlyStatValue<Enum<SkillTypes>> GetReadonlyStatValue_ESkillType(StatTypes.EStatType _statType)
            {
                return this.Values.GetReadonlyStatValue_ESkillType(_statType);
            }

            public IReadonlyStatValue<EApplyDamageFlags> GetReadonlyStatValue_EApplyDamageFlags(StatTypes.EStatType _statType)
            {
                return this.Values.GetReadonlyStatValue_EApplyDamageFlags(_statType);
            }

            public IReadonlyStatValue<ETriggerCategoryFlags> GetReadonlyStatValue_ETriggerCategoryFlags(StatTypes.EStatType _statType)
            {
                return this.Values.GetReadonlyStatValue_ETriggerCategoryFlags(_statType);
            }

            public IReadonlyStatValue<EHidingSpotFlags> GetReadonlyStatValue_EHidingSpotFlags(StatTypes.EStatType _statType)
            {
                return this.Values.GetReadonlyStatValue_EHidingSpotFlags(_statType);
            }

            public IReadonlyStatValue<EDetectionRange> GetReadonlyStatValue_EDetectionRange(StatTypes.EStatType _statType)
            {
                return this.Values.GetReadonlyStatValue_EDetectionRange(_statType);
            }

            public IReadonlyStatValue<AcierProtocol.EMapIconType> GetReadonlyStatValue_EMapIconType(StatTypes.EStatType _statType)
            {
                return this.Values.GetReadonlyStatValue_EMapIconType(_statType);
            }

            /// <summary>
            /// The string stat comes back wrapped as StringCapsule, while Get_String returns a
            /// plain string.
            /// </summary>
            public IReadonlyStatValue<StringCapsule> GetReadonlyStatValue_String(StatTypes.EStatType _statType)
            {
                return this.Values.GetReadonlyStatValue_String(_statType);
            }

            /// <summary>
            /// Read-only accessors for stats that hold a collection of values rather than a single
            /// one.
            /// </summary>
            public IReadonlyStatCollectionValueBase GetReadonlyStatCollectionValueBase(StatTypes.EStatType _statType)
            {
                return this.Values.GetReadonlyStatCollectionValueBase(_statType);
            }

            public IReadonlyStatCollectionValue<float> GetReadonlyStatCollectionValue_float(StatTypes.EStatType _statType)
            {
                return this.Values.GetReadonlyStatCollectionValue_float(_statType);
            }

            public IReadonlyStatCollectionValue<int> GetReadonlyStatCollectionValue_int(StatTypes.EStatType _statType)
            {
                return this.Values.GetReadonlyStatCollectionValue_int(_statType);
            }

            public IReadonlyStatCollectionValue<EntityId> GetReadonlyStatCollectionValue_EntityId(StatTypes.EStatType _statType)
            {
                return this.Values.GetReadonlyStatCollectionValue_EntityId(_statType);
            }

            public IReadonlyStatCollectionValue<bool> GetReadonlyStatCollectionValue_bool(StatTypes.EStatType _statType)
            {
                return this.Values.GetReadonlyStatCollectionValue_bool(_statType);
            }

            public IReadonlyStatCollectionValue<Enum<SkillTypes>> GetReadonlyStatCollectionValue_ESkillType(StatTypes.EStatType _statType)
            {
                return this.Values.GetReadonlyStatCollectionValue_ESkillType(_statType);
            }

            public IReadonlyStatCollectionValue<ETriggerCategoryFlags> GetReadonlyStatCollectionValue_ETriggerCategoryFlags(StatTypes.EStatType _statType)
            {
                return this.Values.GetReadonlyStatCollectionValue_ETriggerCategoryFlags(_statType);
            }

            public IReadonlyStatCollectionValue<EHidingSpotFlags> GetReadonlyStatCollectionValue_EHidingSpotFlags(StatTypes.EStatType _statType)
            {
                return this.Values.GetReadonlyStatCollectionValue_EHidingSpotFlags(_statType);
            }

            public IReadonlyStatCollectionValue<EDetectionRange> GetReadonlyStatCollectionValue_EDetectionRange(StatTypes.EStatType _statType)
            {
                return this.Values.GetReadonlyStatCollectionValue_EDetectionRange(_statType);
            }

            public IReadonlyStatCollectionValue<AcierProtocol.EMapIconType> GetReadonlyStatCollectionValue_EMapIconType(StatTypes.EStatType _statType)
            {
                return this.Values.GetReadonlyStatCollectionValue_EMapIconType(_statType);
            }

            public IReadonlyStatCollectionValue<StringCapsule> GetReadonlyStatCollectionValue_String(StatTypes.EStatType _statType)
            {
                return this.Values.GetReadonlyStatCollectionValue_String(_statType);
            }

            /// <summary>
            /// Get_ family: returns the stat's plain value instead of an accessor object.
            /// </summary>
            public float Get_float(StatTypes.EStatType _src)
            {
                return this.Values.Get_float(_src);
            }

            public int Get_int(StatTypes.EStatType _src)
            {
                return this.Values.Get_int(_src);
            }

            public EntityId Get_EntityId(StatTypes.EStatType _src)
            {
                return this.Values.Get_EntityId(_src);
            }

            public bool Get_bool(StatTypes.EStatType _src)
            {
                return this.Values.Get_bool(_src);
            }

            public Enum<SkillTypes> Get_ESkillType(StatTypes.EStatType _src)
            {
                return this.Values.Get_ESkillType(_src);
            }

            public EApplyDamageFlags Get_EApplyDamageFlags(StatTypes.EStatType _src)
            {
                return this.Values.Get_EApplyDamageFlags(_src);
            }

            public ETriggerCategoryFlags Get_ETriggerCategoryFlags(StatTypes.EStatType _src)
            {
                return this.Values.Get_ETriggerCategoryFlags(_src);
            }

            public EHidingSpotFlags Get_EHidingSpotFlags(StatTypes.EStatType _src)
            {
                return this.Values.Get_EHidingSpotFlags(_src);
            }

            public EDetectionRange Get_EDetectionRange(StatTypes.EStatType _src)
            {
                return this.Values.Get_EDetectionRange(_src);
            }

            public AcierProtocol.EMapIconType Get_EMapIconType(StatTypes.EStatType _src)
            {
                return this.Values.Get_EMapIconType(_src);
            }

            public string Get_String(StatTypes.EStatType _src)
            {
                return this.Values.Get_String(_src);
            }

            /// <summary>
            /// Lets a caller test for a stat before calling a Get_ method.
            /// </summary>
            public bool HasStat(StatTypes.EStatType _type)
            {
                return this.Values.HasStat(_type);
            }

            /// <summary>
            /// Writable accessors for the same value kinds as the read-only family, except string.
            /// </summary>
            public IStatValueBase GetStatValueBase(StatTypes.EStatType _statType)
            {
                return this.Values.GetStatValueBase(_statType);
            }

            public IStatValue<float> GetStatValue_float(StatTypes.EStatType _statType)
            {
                return this.Values.GetStatValue_float(_statType);
            }

            public IStatValue<int> GetStatValue_int(StatTypes.EStatType _statType)
            {
                return this.Values.GetStatValue_int(_statType);
            }

            public IStatValue<EntityId> GetStatValue_EntityId(StatTypes.EStatType _statType)
            {
                return this.Values.GetStatValue_EntityId(_statType);
            }

            public IStatValue<bool> GetStatValue_bool(StatTypes.EStatType _statType)
            {
                return this.Values.GetStatValue_bool(_statType);
            }

            public IStatValue<Enum<SkillTypes>> GetStatValue_ESkillType(StatTypes.EStatType _statType)
            {
                return this.Values.GetStatValue_ESkillType(_statType);
            }

            public IStatValue<EApplyDamageFlags> GetStatValue_EApplyDamageFlags(StatTypes.EStatType _statType)
            {
                return this.Values.GetStatValue_EApplyDamageFlags(_statType);
            }

            public IStatValue<ETriggerCategoryFlags> GetStatValue_ETriggerCategoryFlags(StatTypes.EStatType _statType)
            {
                return this.Values.GetStatValue_ETriggerCategoryFlags(_statType);
            }

            public IStatValue<EHidingSpotFlags> GetStatValue_EHidingSpotFlags(StatTypes.EStatType _statType)
            {
                return this.Values.GetStatValue_EHidingSpotFlags(_statType);
            }

            public IStatValue<EDetectionRange> GetStatValue_EDetectionRange(StatTypes.EStatType _statType)
            {
                return this.Values.GetStatValue_EDetectionRange(_statType);
            }

            public IStatValue<AcierProtocol.EMapIconType> GetStatValue_EMapIconType(StatTypes.EStatType _statType)
            {
                return this.Values.GetStatValue_EMapIconType(_statType);
            }

            /// <summary>
            /// Writable accessors for stats that hold a collection of values.
            /// </summary>
            public IStatCollectionValueBase GetStatCollectionValueBase(StatTypes.EStatType _statType)
            {
                return this.Values.GetStatCollectionValueBase(_statType);
            }

            public IStatCollectionValue<float> GetStatCollectionValue_float(StatTypes.EStatType _statType)
            {
                return this.Values.GetStatCollectionValue_float(_statType);
            }

            public IStatCollectionValue<int> GetStatCollectionValue_int(StatTypes.EStatType _statType)
            {
                return this.Values.GetStatCollectionValue_int(_statType);
            }

            public IStatCollectionValue<EntityId> GetStatCollectionValue_EntityId(StatTypes.EStatType _statType)
            {
                return this.Values.GetStatCollectionValue_EntityId(_statType);
            }

            public IStatCollectionValue<bool> GetStatCollectionValue_bool(StatTypes.EStatType _statType)
            {
                return this.Values.GetStatCollectionValue_bool(_statType);
            }

            public IStatCollectionValue<Enum<SkillTypes>> GetStatCollectionValue_ESkillType(StatTypes.EStatType _statType)
            {
                return this.Values.GetStatCollectionValue_ESkillType(_statType);
            }

            public IStatCollectionValue<ETriggerCategoryFlags> GetStatCollectionValue_ETriggerCategoryFlags(StatTypes.EStatType _statType)
            {
                return this.Values.GetStatCollectionValue_ETriggerCategoryFlags(_statType);
            }

            public IStatCollectionValue<EHidingSpotFlags> GetStatCollectionValue_EHidingSpotFlags(StatTypes.EStatType _statType)
            {
                return this.Values.GetStatCollectionValue_EHidingSpotFlags(_statType);
            }

            public IStatCollectionValue<EDetectionRange> GetStatCollectionValue_EDetectionRange(StatTypes.EStatType _statType)
            {
                return this.Values.GetStatCollectionValue_EDetectionRange(_statType);
            }

            public IStatCollectionValue<AcierProtocol.EMapIconType> GetStatCollectionValue_EMapIconType(StatTypes.EStatType _statType)
            {
                return this.Values.GetStatCollectionValue_EMapIconType(_statType);
            }

            /// <summary>
            /// Two forms each for float and int: one takes a second stat type, the other a
            /// constant; both return what the collection returns.
            /// </summary>
            public float AddFloat(StatTypes.EStatType _dst, StatTypes.EStatType _src)
            {
                return this.Values.AddFloat(_dst, _src);
            }

            public float AddFloat(StatTypes.EStatType _dst, float _value)
            {
                return this.Values.AddFloat(_dst, _value);
            }

            public int AddInt(StatTypes.EStatType _dst, StatTypes.EStatType _src)
            {
                return this.Values.AddInt(_dst, _src);
            }

            public int AddInt(StatTypes.EStatType _dst, int _value)
            {
                return this.Values.AddInt(_dst, _value);
            }

            /// <summary>
            /// Asks the collection whether the stat may be written.
            /// </summary>
            public bool IsWritingAllowed(StatTypes.EStatType _type)
            {
                return this.Values.IsWritingAllowed(_type);
            }

            protected void InitializeMutables()
            {
            }
        }

        /// <summary>
        /// Contract that hands the stats out only as IReadonlyStatValueCollection, while letting
        /// the definition itself be read as one.
        /// </summary>
        public interface IDefinitionWithStats : Data.IDefinition, IReadonlyStatValueCollection
        {
            IReadonlyStatValueCollection StatValueCollection { get; }
        }
    }
}
