/*
 * Shared base for character definitions, plus a table of idle animator states. CharacterDefinition
 * serializes the humanoid and color set ids after its base stats, keeps the detection and
 * projectile offsets as stats, collects constant bonuses, and gathers skill rule parameters into a
 * list with one slot per guard type. After construction, PostConstructor checks the data and fills
 * defaults. InitializePass2 then wraps the parameter list in a RulesCollection. Subclasses supply
 * the idle types, and AvatarDefinition overrides how skill rules are added.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Linq;

using SharedBaseLib;
using SharedBaseLib.Core;
using Database;
using AcierProtocol;
using UnityEngine;
using SharedBaseLib.Serialization;
using SolraDor.Utils;
using Assets.Scripts.Animation;
using Assets.Scripts.Mission.Logic.Entities;
using static Assets.Scripts.Mission.Logic.Entities.EntityTypes;
using Assets.Scripts.Mission.Logic.RuleSystem;
using Assets.Scripts.Mission.Logic.Stats;
using static Assets.Scripts.Mission.Logic.Stats.StatTypes;
using Assets.Scripts.Mission.UI.LogicInterface;
using Assets.Scripts.Mission.Utilities;

namespace Assets.Scripts.Mission.Definitions
{
    public static partial class CharacterData
    {
        /// <summary>
        /// Index 0 is an empty state. After it come six groups of eleven states each (Idle_1 to
        /// Idle_10, then Idle_Loop) for Neutral, Bourgeois, Priest, Noble, Merchant and Duelist,
        /// giving 1 + 6 × 11 = 67 entries. GetStateHash reads the entry at the idle value + 1, so
        /// each position is tied to an IdleType value.
        /// </summary>
        private static readonly AnimatorStateMachineStatic.StateHashValue[] m_idleStateHashes = new AnimatorStateMachineStatic.StateHashValue[67]
        {
      new AnimatorStateMachineStatic.StateHashValue(), new AnimatorStateMachineStatic.StateHashValue( "Standing.Neutral.Idle_1"), new AnimatorStateMachineStatic.StateHashValue( "Standing.Neutral.Idle_2"), new AnimatorStateMachineStatic.StateHashValue( "Standing.Neutral.Idle_3"), new AnimatorStateMachineStatic.StateHashValue( "Standing.Neutral.Idle_4"), new AnimatorStateMachineStatic.StateHashValue( "Standing.Neutral.Idle_5"), new AnimatorStateMachineStatic.StateHashValue( "Standing.Neutral.Idle_6"), new AnimatorStateMachineStatic.StateHashValue( "Standing.Neutral.Idle_7"), new AnimatorStateMachineStatic.StateHashValue( "Standing.Neutral.Idle_8"), new AnimatorStateMachineStatic.StateHashValue( "Standing.Neutral.Idle_9"),
      new AnimatorStateMachineStatic.StateHashValue( "Standing.Neutral.Idle_10"), new AnimatorStateMachineStatic.StateHashValue( "Standing.Neutral.Idle_Loop"), new AnimatorStateMachineStatic.StateHashValue( "Standing.Bourgeois.Idle_1"), new AnimatorStateMachineStatic.StateHashValue( "Standing.Bourgeois.Idle_2"), new AnimatorStateMachineStatic.StateHashValue( "Standing.Bourgeois.Idle_3"), new AnimatorStateMachineStatic.StateHashValue( "Standing.Bourgeois.Idle_4"), new AnimatorStateMachineStatic.StateHashValue( "Standing.Bourgeois.Idle_5"), new AnimatorStateMachineStatic.StateHashValue( "Standing.Bourgeois.Idle_6"), new AnimatorStateMachineStatic.StateHashValue( "Standing.Bourgeois.Idle_7"), new AnimatorStateMachineStatic.StateHashValue( "Standing.Bourgeois.Idle_8"),
      new AnimatorStateMachineStatic.StateHashValue( "Standing.Bourgeois.Idle_9"), new AnimatorStateMachineStatic.StateHashValue( "Standing.Bourgeois.Idle_10"), new AnimatorStateMachineStatic.StateHashValue( "Standing.Bourgeois.Idle_Loop"), new AnimatorStateMachineStatic.StateHashValue( "Standing.Priest.Idle_1"), new AnimatorStateMachineStatic.StateHashValue( "Standing.Priest.Idle_2"), new AnimatorStateMachineStatic.StateHashValue( "Standing.Priest.Idle_3"), new AnimatorStateMachineStatic.StateHashValue( "Standing.Priest.Idle_4"), new AnimatorStateMachineStatic.StateHashValue( "Standing.Priest.Idle_5"), new AnimatorStateMachineStatic.StateHashValue( "Standing.Priest.Idle_6"), new AnimatorStateMachineStatic.StateHashValue( "Standing.Priest.Idle_7"),
      new AnimatorStateMachineStatic.StateHashValue( "Standing.Priest.Idle_8"), new AnimatorStateMachineStatic.StateHashValue( "Standing.Priest.Idle_9"), new AnimatorStateMachineStatic.StateHashValue( "Standing.Priest.Idle_10"), new AnimatorStateMachineStatic.StateHashValue( "Standing.Priest.Idle_Loop"), new AnimatorStateMachineStatic.StateHashValue( "Standing.Noble.Idle_1"), new AnimatorStateMachineStatic.StateHashValue( "Standing.Noble.Idle_2"), new AnimatorStateMachineStatic.StateHashValue( "Standing.Noble.Idle_3"), new AnimatorStateMachineStatic.StateHashValue( "Standing.Noble.Idle_4"), new AnimatorStateMachineStatic.StateHashValue( "Standing.Noble.Idle_5"), new AnimatorStateMachineStatic.StateHashValue( "Standing.Noble.Idle_6"),
      new AnimatorStateMachineStatic.StateHashValue( "Standing.Noble.Idle_7"), new AnimatorStateMachineStatic.StateHashValue( "Standing.Noble.Idle_8"), new AnimatorStateMachineStatic.StateHashValue( "Standing.Noble.Idle_9"), new AnimatorStateMachineStatic.StateHashValue( "Standing.Noble.Idle_10"), new AnimatorStateMachineStatic.StateHashValue( "Standing.Noble.Idle_Loop"), new AnimatorStateMachineStatic.StateHashValue( "Standing.Merchant.Idle_1"), new AnimatorStateMachineStatic.StateHashValue( "Standing.Merchant.Idle_2"), new AnimatorStateMachineStatic.StateHashValue( "Standing.Merchant.Idle_3"), new AnimatorStateMachineStatic.StateHashValue( "Standing.Merchant.Idle_4"), new AnimatorStateMachineStatic.StateHashValue( "Standing.Merchant.Idle_5"),
      new AnimatorStateMachineStatic.StateHashValue( "Standing.Merchant.Idle_6"), new AnimatorStateMachineStatic.StateHashValue( "Standing.Merchant.Idle_7"), new AnimatorStateMachineStatic.StateHashValue( "Standing.Merchant.Idle_8"), new AnimatorStateMachineStatic.StateHashValue( "Standing.Merchant.Idle_9"), new AnimatorStateMachineStatic.StateHashValue( "Standing.Merchant.Idle_10"), new AnimatorStateMachineStatic.StateHashValue( "Standing.Merchant.Idle_Loop"), new AnimatorStateMachineStatic.StateHashValue( "Standing.Duelist.Idle_1"), new AnimatorStateMachineStatic.StateHashValue( "Standing.Duelist.Idle_2"), new AnimatorStateMachineStatic.StateHashValue( "Standing.Duelist.Idle_3"), new AnimatorStateMachineStatic.StateHashValue( "Standing.Duelist.Idle_4"),
      new AnimatorStateMachineStatic.StateHashValue( "Standing.Duelist.Idle_5"), new AnimatorStateMachineStatic.StateHashValue( "Standing.Duelist.Idle_6"), new AnimatorStateMachineStatic.StateHashValue( "Standing.Duelist.Idle_7"), new AnimatorStateMachineStatic.StateHashValue( "Standing.Duelist.Idle_8"), new AnimatorStateMachineStatic.StateHashValue( "Standing.Duelist.Idle_9"), new AnimatorStateMachineStatic.StateHashValue( "Standing.Duelist.Idle_10"), new AnimatorStateMachineStatic.StateHashValue( "Standing.Duelist.Idle_Loop")
        };

        static CharacterData()
        {
        }

        public abstract partial class CharacterDefinition : EntityData.EntityDefinition, ICharacterDefinition, Data.IDefinition, DataWithStats.IDefinitionWithStats, EntityData.IEntityDefinition, IRulesCollectionCarrier, IReadonlyStatValueCollection
        {
            /// <summary>
            /// One slot per guard type, at the index RuleEngine.GetGuardTypeId gives; gaps are
            /// filled with placeholder pairs marked IsNull.
            /// </summary>
            private readonly BBList<RulesCollection.RuleParamPair> m_ComplementedRuleDefinitions;

            public BBList<RulesCollection.RuleParamPair> ComplementedRuleDefinitions
            {
                get { return m_ComplementedRuleDefinitions; }
            }
            /// <summary>
            /// Wraps the same list, so readers see later additions but cannot add any themselves.
            /// </summary>
            private readonly ReadOnlyCollection<RulesCollection.RuleParamPair> m_ComplementedRuleDefinitionsAccess;
            /// <summary>
            /// PostConstructor logs an error when this list is empty.
            /// </summary>
            private readonly BBList<int> m_DisplayNameLocaKeys;

            public BBList<int> DisplayNameLocaKeys
            {
                get { return m_DisplayNameLocaKeys; }
            }
            private readonly ReadOnlyCollection<int> m_DisplayNameLocaKeysAccess;
            private GameID m_HumanoidGameID;
            private GameID m_ColorSet;
            private string m_DisplayNameFallback;
            private RulesCollection m_RulesCollection;
            /// <summary>
            /// Keyed so that a second bonus under the same key replaces the first.
            /// </summary>
            private readonly BBDictionary<string, StatCollectionValue<float>> m_ConstantBonuses;

            protected CharacterDefinition()
            {
                m_ComplementedRuleDefinitions = new BBList<RulesCollection.RuleParamPair>();
                m_ComplementedRuleDefinitionsAccess = new ReadOnlyCollection<RulesCollection.RuleParamPair>(m_ComplementedRuleDefinitions);
                m_DisplayNameLocaKeys = new BBList<int>();
                m_DisplayNameLocaKeysAccess = new ReadOnlyCollection<int>(m_DisplayNameLocaKeys);
                m_ConstantBonuses = new BBDictionary<string, StatCollectionValue<float>>();
            }

            ReadOnlyCollection<int> ICharacterDefinition.DisplayNameLocaKeys
            {
                get { return m_DisplayNameLocaKeysAccess; }
            }

            ReadOnlyCollection<RulesCollection.RuleParamPair> ICharacterDefinition.ComplementedRuleDefinitions
            {
                get { return m_ComplementedRuleDefinitionsAccess; }
            }

            /// <summary>
            /// The animator state of an idle; the invalid idle and idles without a state of their own get the empty state.
            /// </summary>
            public AnimatorStateMachineStatic.StateHashValue GetStateHash(IdleType _idleType)
            {
                // Shifts the value by one so that -1 maps to the empty entry 0. A value of 0 gives
                // index 1, Standing.Neutral.Idle_1, and 65 gives 66, the last entry. Any value
                // below -1 or above 65 falls back to entry 0.
                int index = (int)_idleType + 1;
                if (index < 0 || index >= m_idleStateHashes.Length)
                {
                    return m_idleStateHashes[0];
                }
                return m_idleStateHashes[index];
            }

            /// <summary>
            /// How far the detection ranges are offset from the entity's position; none unless a character says otherwise.
            /// </summary>
            protected virtual Vector3 DetectionRangesOffset
            {
                // PostConstructor adds this to DetectionCastOffset once per call.
                get { return Vector3.zero; }
            }

            /// <summary>
            /// Sets the stat to the default when the definition's data does not give it.
            /// </summary>
            protected void SetDefaultStatValueIfNotPresent<TValue, TStatType>(TStatType _statType, TValue _default)
                where TValue : struct
                where TStatType : struct, Enum
            {
                TValue value;
                // Writes only when the stat is absent; a value present in the data, even zero,
                // stays.
                if (!this.StatValueCollection.TryGetRead<TValue, TStatType>(_statType, out value))
                {
                    this.StatValueCollection.Modify<TValue, TStatType>(_statType, _default, (DataWithStats.DefinitionWithStats)this);
                }
            }

            /// <summary>
            /// Adds a constant stat bonus under the key (the state and the modifiers it applies to); a later bonus of the same key replaces it.
            /// </summary>
            protected void AddConstantBonus(string _key, StatCollectionValue<float> _bonus)
            {
                m_ConstantBonuses[_key] = _bonus;
            }

            public abstract IdleType DefaultIdleType { get; }

            public abstract IdleType TransitionIdleType { get; }

            public abstract IdleType GetIdleType(ENpcIdleCategory _category);

            /// <summary>
            /// The base runs first, so the stats are handled before the two id keys.
            /// </summary>
            public override void Serialize(DataSerializerBase _s)
            {
                base.Serialize(_s);
                _s.Use("HumanoidGameID", ref this.m_HumanoidGameID);
                _s.Use("ColorSet", ref this.m_ColorSet);
            }

            public GameID HumanoidGameID
            {
                get
                {
                    return this.m_HumanoidGameID;
                }
                set
                {
                    this.m_HumanoidGameID = value;
                }
            }

            public GameID ColorSet
            {
                get
                {
                    return this.m_ColorSet;
                }
                set
                {
                    this.m_ColorSet = value;
                }
            }

            public string DisplayNameFallback
            {
                get
                {
                    return this.m_DisplayNameFallback;
                }
                private set
                {
                    this.m_DisplayNameFallback = value;
                }
            }

            /// <summary>
            /// Backed by the Character_EntityPosCastOffset stat instead of a field. The getter
            /// ignores TryGetRead's result and returns whatever the out value holds when the stat
            /// is absent.
            /// </summary>
            public Vector3 DetectionCastOffset
            {
                get
                {
                    Vector3 value;
                    this.StatValueCollection.TryGetRead<Vector3, EStatType_Base>(EStatType_Base.Character_EntityPosCastOffset, out value);
                    return value;
                }
                // The setter casts the read-only view back to StatValueCollection to reach Modify,
                // passing this definition as owner.
                protected set
                {
                    IReadonlyStatValueCollection raw = this.StatValueCollection;
                    ((StatValueCollection)raw).Modify<Vector3, EStatType_Base>(EStatType_Base.Character_EntityPosCastOffset, value, (DataWithStats.DefinitionWithStats)this);
                }
            }

            /// <summary>
            /// Same pattern as DetectionCastOffset, on the Character_DefaultProjectileSpawnOffset
            /// stat.
            /// </summary>
            public Vector3 DefaultProjectileSpawnOffset
            {
                get
                {
                    Vector3 value;
                    this.StatValueCollection.TryGetRead<Vector3, EStatType_Base>(EStatType_Base.Character_DefaultProjectileSpawnOffset, out value);
                    return value;
                }
                protected set
                {
                    IReadonlyStatValueCollection raw = this.StatValueCollection;
                    ((StatValueCollection)raw).Modify<Vector3, EStatType_Base>(EStatType_Base.Character_DefaultProjectileSpawnOffset, value, (DataWithStats.DefinitionWithStats)this);
                }
            }

            /// <summary>
            /// Null until BuildRulesCollection runs, which InitializePass2 does.
            /// </summary>
            public RulesCollection RulesCollection
            {
                get
                {
                    return this.m_RulesCollection;
                }
                private set
                {
                    this.m_RulesCollection = value;
                }
            }

            public override void InitializePass1()
            {
                base.InitializePass1();
            }

            /// <summary>
            /// The rules collection is built after the base pass, from the complemented rules
            /// gathered so far.
            /// </summary>
            public override void InitializePass2()
            {
                base.InitializePass2();
                this.BuildRulesCollection();
            }

            /// <summary>
            /// Uses a parent definition found by ConstructorUtils.Find. For each guard slot where
            /// the parent has more parameters than this definition and neither side is empty, it
            /// fills this slot's null parameters with the parent's last parameter, then appends the
            /// parent's extra ones. With this slot [5, null] and the parent's [1, 2, 3], the result
            /// is [5, 3, 3].
            /// </summary>
            protected void ComplementRuleDefinitions()
            {
                ICharacterDefinition parentDefinition = ConstructorUtils.Find<ICharacterDefinition>(this);
                if (parentDefinition != null)
                {
                    int index1 = 0;
                    for (int index2 = this.m_ComplementedRuleDefinitions.Count; index1 < index2; ++index1)
                    {
                        RulesCollection.RuleParamPair ruleParamPair = this.m_ComplementedRuleDefinitions[index1];
                        if (parentDefinition.ComplementedRuleDefinitions[index1].Count > ruleParamPair.Count && ruleParamPair.Count != 0 && parentDefinition.ComplementedRuleDefinitions[index1].Count != 0)
                        {
                            Debug.DebugMsg((uint)8, (object)(" * Stacking " + RuleEngine.GuardTypes[index1].Name + " : " + ruleParamPair.Count), (Predicate<Type>)null);
                            int index3 = 0;
                            for (int index4 = ruleParamPair.Count; index3 < index4; ++index3)
                            {
                                object obj = ruleParamPair.Params[index3] != null ? ruleParamPair.Params[index3] : parentDefinition.ComplementedRuleDefinitions[index1].Params[parentDefinition.ComplementedRuleDefinitions[index1].Count - 1];
                                ruleParamPair.Params[index3] = obj;
                            }
                            for (int index4 = ruleParamPair.Count; index4 < parentDefinition.ComplementedRuleDefinitions[index1].Count; ++index4)
                            {
                                Debug.DebugMsg((uint)8, (object)("      - " + parentDefinition.ComplementedRuleDefinitions[index1].Params[index4]), (Predicate<Type>)null);
                                ruleParamPair.AddParamValue(parentDefinition.ComplementedRuleDefinitions[index1].Params[index4]);
                            }
                        }
                    }
                    parentDefinition = ConstructorUtils.Find<ICharacterDefinition>(this);
                }
            }

            /// <summary>
            /// The collection is built over the read-only view of the complemented list.
            /// </summary>
            internal void BuildRulesCollection()
            {
                this.m_RulesCollection = new RulesCollection(this.m_ComplementedRuleDefinitionsAccess);
            }

            /// <summary>
            /// Checks the data and fills defaults after construction. It logs a missing
            /// display-name key and a legacy base health stat, writes Health when absent, shifts
            /// the detection offset and adds the warn-before-attack bonus.
            /// </summary>
            protected virtual void PostConstructor()
            {
                if (this.DisplayNameLocaKeys.Count == 0)
                    Debug.LogError((object)("DisplayNameLocaKey is not defined on character definition " + (object)this.InstanceType));
                IReadonlyStatValueCollection raw = this.StatValueCollection;
                short _default;
                if (raw.TryGetRead<short, EStatType_Base>(EStatType_Base.Character_Conflict_BaseHealth, out _default))
                    Debug.LogError((object)("* Legacy Health on " + this.Name));
                // When Health is absent, the value TryGetRead left in _default is written as
                // Health.
                if (!raw.TryGetRead<short, EStatType_Base>(EStatType_Base.Character_Conflict_Health, out _default))
                    this.SetDefaultStatValueIfNotPresent<short, EStatType_Base>(EStatType_Base.Character_Conflict_Health, _default);
                // Adds the subclass's offset to the stored one, so each call shifts it again.
                this.DetectionCastOffset += this.DetectionRangesOffset;
                // The key is the impact type name plus "+ExecutorModifiers"; the bonus pairs the
                // WarnBeforeAttack state name with the pre-warning time.
                this.AddConstantBonus(DefinitionPine.Instance.WarnBeforeAttackStateImpactType.ToString() + "+ExecutorModifiers", new StatCollectionValue<float>(CharacterStateID.WarnBeforeAttack.ToString(), (double)DefinitionPine.Instance.AttackPreWarningTime));
            }

            /// <summary>
            /// Hook that AvatarDefinition overrides to send player rules elsewhere.
            /// </summary>
            protected virtual void AddToComplementedRuleCollection(string _skillStr, SkillData.ISkillDefinition _skillDefinition, IEnumerable<float> _parameter)
            {
                this.AddToComplementedRuleCollectionInternal(_skillDefinition, _parameter);
            }

            /// <summary>
            /// Merges one skill's rules into the per-guard-type slots. Disabled skills and skills
            /// with no entry in RuleEngine.GuardTypeRulesPerSkill are skipped. For each guard type,
            /// the list is padded up to its id. Given parameters are then copied in, with the
            /// NullValue marker meaning "not set"; with no parameters, the guard's default is
            /// appended instead.
            /// </summary>
            protected void AddToComplementedRuleCollectionInternal(SkillData.ISkillDefinition _skillDefinition, IEnumerable<float> _parameter)
            {
                if (!_skillDefinition.Enabled)
                    return;
                RuleEngine.RulesPerSkill rulesPerSkill;
                if (!RuleEngine.GuardTypeRulesPerSkill.TryGetValue(new GameID(_skillDefinition.GameID.Guid), out rulesPerSkill))
                    return;
                Debug.DebugMsg((uint)4096, (object)("- Applying " + (object)GameID.GetType(_skillDefinition.GameID) + " " + _skillDefinition.Name), (Predicate<Type>)null);
                int index1 = 0;
                for (int index2 = rulesPerSkill.Count; index1 < index2; ++index1)
                {
                    Type guardType = rulesPerSkill[index1];
                    object defaultParameter = RuleEngine.GetDefaultParameter(guardType);
                    Debug.DebugMsg((uint)4096, (object)" " + guardType.Name + " " + (object)defaultParameter, (Predicate<Type>)null);
                    bool flag = false;
                    // Pads with IsNull pairs up to and including the guard's id; flag is true
                    // exactly when that slot did not exist before. On an empty list and id 3, four
                    // pairs are added.
                    for (int index3 = this.m_ComplementedRuleDefinitions.Count; index3 <= RuleEngine.GetGuardTypeId(guardType); ++index3)
                    {
                        this.m_ComplementedRuleDefinitions.Add(new RulesCollection.RuleParamPair()
                        {
                            IsNull = true
                        });
                        Debug.DebugMsg((uint)4096, (object)" #", (Predicate<Type>)null);
                        flag = true;
                    }
                    RulesCollection.RuleParamPair ruleType1 = this.m_ComplementedRuleDefinitions[RuleEngine.GetGuardTypeId(guardType)];
                    Debug.DebugMsg((uint)4096, (object)(" " + ruleType1.IsNull), (Predicate<Type>)null);
                    // A slot created just now gets a fresh pair in place of its IsNull
                    // placeholder.
                    if (flag)
                    {
                        this.m_ComplementedRuleDefinitions.RemoveAt(RuleEngine.GetGuardTypeId(guardType));
                        RulesCollection.RuleParamPair ruleType2 = new RulesCollection.RuleParamPair();
                        this.m_ComplementedRuleDefinitions.Insert(RuleEngine.GetGuardTypeId(guardType), ruleType2);
                    }
                    if (_parameter.ToList<float>().Count > 0)
                    {
                        if (flag)
                        {
                            int index3 = 0;
                            for (int index4 = _parameter.ToList<float>().Count; index3 < index4; ++index3)
                            {
                                // In a new slot, parameters equal to the NullValue marker are
                                // skipped and left unset.
                                if (_parameter.ToList<float>()[index3] != RuleType.NullValue.ToFloat())
                                    this.m_ComplementedRuleDefinitions[RuleEngine.GetGuardTypeId(guardType)].Params[index3] = (object)_parameter.ToList<float>()[index3];
                            }
                        }
                        else
                        {
                            int index3 = 0;
                            // In an existing slot, one parameter is taken per existing entry, and
                            // a NullValue marker is replaced by the guard type's default.
                            for (int index4 = this.m_ComplementedRuleDefinitions[RuleEngine.GetGuardTypeId(guardType)].Params.Length; index3 < index4; ++index3)
                            {
                                if ((double)_parameter.ToList<float>()[index3] != (double)RuleType.NullValue.ToFloat())
                                    this.m_ComplementedRuleDefinitions[RuleEngine.GetGuardTypeId(guardType)].Params[index3] = (object)_parameter.ToList<float>()[index3];
                                else
                                    this.m_ComplementedRuleDefinitions[RuleEngine.GetGuardTypeId(guardType)].Params[index3] = defaultParameter;
                            }
                        }
                    }
                    else if (!ruleType1.IsNull || flag)
                    {
                        // A placeholder left by earlier padding gets nothing when no parameters
                        // come; an existing or new slot gets the default appended.
                        this.m_ComplementedRuleDefinitions[RuleEngine.GetGuardTypeId(guardType)].AddParamValue(defaultParameter);
                        // When the default is the slot's only entry, a NullValue is added after
                        // it, so a new slot with no parameters ends with two entries: the default,
                        // then NullValue.
                        if (this.m_ComplementedRuleDefinitions[RuleEngine.GetGuardTypeId(guardType)].Count != 1)
                            continue;
                        this.m_ComplementedRuleDefinitions[RuleEngine.GetGuardTypeId(guardType)].AddParamValue(new RuleType.NullValue());
                    }
                }
            }
        }

        /// <summary>
        /// Read-only contract of a character definition; its two lists come back as
        /// ReadOnlyCollection views.
        /// </summary>
        public interface ICharacterDefinition : Data.IDefinition, DataWithStats.IDefinitionWithStats, EntityData.IEntityDefinition, IRulesCollectionCarrier, IReadonlyStatValueCollection
        {
            GameID HumanoidGameID { get; }

            GameID ColorSet { get; }

            IdleType DefaultIdleType { get; }

            IdleType TransitionIdleType { get; }

            string DisplayNameFallback { get; }

            ReadOnlyCollection<int> DisplayNameLocaKeys { get; }

            ReadOnlyCollection<RulesCollection.RuleParamPair> ComplementedRuleDefinitions { get; }

            IdleType GetIdleType(ENpcIdleCategory _category);

            AnimatorStateMachineStatic.StateHashValue GetStateHash(IdleType _idleType);
        }
    }
}
