using System;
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
            protected readonly StatValueCollection m_StatValueCollection = new StatValueCollection();

            public override void Serialize(DataSerializerBase _s)
            {
                base.Serialize(_s as DataSerializerBase);
                _s.Use("Stats", this.m_StatValueCollection.m_StatValuesCollection);
            }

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

            protected void InitializeMutables()
            {
            }
        }

        public interface IDefinitionWithStats : Data.IDefinition, IReadonlyStatValueCollection
        {
            IReadonlyStatValueCollection StatValueCollection { get; }
        }
    }
}
