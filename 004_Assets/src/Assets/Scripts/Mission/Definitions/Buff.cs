/*
 * Holds buff definitions read from database entries tagged BuffDefinition. Each buff pairs an
 * EBuffType with one EStatType and has three lists of effect names (start, end and ongoing
 * status), a display name, an icon index and two behavior flags. Serialize binds each field to a
 * short key, and readers get the values through IBuffDefinition. The setters are protected, so
 * after loading only a subclass can change a value through them.
 */
using System;
using SharedBaseLib.Serialization;
using Database;

using Assets.Scripts.Mission.Logic.Stats;
using static Assets.Scripts.Mission.Logic.Stats.StatTypes;
using Assets.Scripts.Mission.UI.LogicInterface;

namespace Assets.Scripts.Mission.Definitions
{
    public partial class BuffData : SolraDor.Utils.Singleton<BuffData>
    {
        private readonly BuffData.BuffDefinition[] m_Definitions;

        public BuffData()
        {
        }

        private void AddDefinition(BuffData.BuffDefinition _definition)
        {
        }

        [Database("BuffDefinition")]
        public partial class BuffDefinition : Data.Definition, BuffData.IBuffDefinition, Data.IDefinition
        {
            /// <summary>
            /// Reported through Data.IDefinition so that callers can tell which definition class an
            /// entry was built as.
            /// </summary>
            public override Type InstanceType
            {
                get { return typeof(BuffDefinition); }
            }

            /// <summary>
            /// Read from the keys Start, End and Status, in that order.
            /// </summary>
            private string[] m_StartEffectNames;
            private string[] m_EndEffectNames;
            private string[] m_StatusEffectNames;
            /// <summary>
            /// Read from the key "Name", not "DisplayName".
            /// </summary>
            private string m_DisplayName;
            /// <summary>
            /// Read from the key "Icon".
            /// </summary>
            private int m_IconSpriteIndex;
            private bool m_TriggerCharacterConditionChange;
            private bool m_CancelOnEnterCombat;
            private EBuffType m_Type;
            private EStatType m_StatType;

            /// <summary>
            /// Binds each field to its key by ref. It does not call base.Serialize, so no key of
            /// Data.Definition or its bases passes through here. Several keys differ from the
            /// property names ("Stat" for StatType, "Name" for DisplayName, "Icon" for
            /// IconSpriteIndex), so a renamed key no longer matches data saved under the old one.
            /// </summary>
            public override void Serialize(SharedBaseLib.Serialization.DataSerializerBase _s)
            {
                _s.Use<EBuffType>("Type", ref this.m_Type);
                _s.Use<EStatType>("Stat", ref this.m_StatType);
                _s.Use("Start", ref this.m_StartEffectNames);
                _s.Use("End", ref this.m_EndEffectNames);
                _s.Use("Status", ref this.m_StatusEffectNames);
                _s.Use("Name", ref this.m_DisplayName);
                _s.Use("Icon", ref this.m_IconSpriteIndex);
                _s.Use("TriggerCharacterConditionChange", ref this.m_TriggerCharacterConditionChange);
                _s.Use("CancelOnEnterCombat", ref this.m_CancelOnEnterCombat);
            }

            public EBuffType Type
            {
                get
                {
                    return this.m_Type;
                }
                protected set
                {
                    this.m_Type = value;
                }
            }

            public EStatType StatType
            {
                get
                {
                    return this.m_StatType;
                }
                protected set
                {
                    this.m_StatType = value;
                }
            }

            /// <summary>
            /// The array itself is returned, so a caller who writes into it changes the definition
            /// for every reader; the two other name arrays behave the same way.
            /// </summary>
            public string[] StatusEffectNames
            {
                get
                {
                    return this.m_StatusEffectNames;
                }
                protected set
                {
                    this.m_StatusEffectNames = value;
                }
            }

            public string[] StartEffectNames
            {
                get
                {
                    return this.m_StartEffectNames;
                }
                protected set
                {
                    this.m_StartEffectNames = value;
                }
            }

            public string[] EndEffectNames
            {
                get
                {
                    return this.m_EndEffectNames;
                }
                protected set
                {
                    this.m_EndEffectNames = value;
                }
            }

            public string DisplayName
            {
                get
                {
                    return this.m_DisplayName;
                }
                protected set
                {
                    this.m_DisplayName = value;
                }
            }

            public int IconSpriteIndex
            {
                get
                {
                    return this.m_IconSpriteIndex;
                }
                protected set
                {
                    this.m_IconSpriteIndex = value;
                }
            }

            public bool TriggerCharacterConditionChange
            {
                get
                {
                    return this.m_TriggerCharacterConditionChange;
                }
                protected set
                {
                    this.m_TriggerCharacterConditionChange = value;
                }
            }

            public bool CancelOnEnterCombat
            {
                get
                {
                    return this.m_CancelOnEnterCombat;
                }
                protected set
                {
                    this.m_CancelOnEnterCombat = value;
                }
            }

            protected void PostConstructor()
            {
            }
        }

        /// <summary>
        /// Read-only contract handed to code that uses buffs; it lists the same nine values
        /// Serialize reads.
        /// </summary>
        public interface IBuffDefinition : Data.IDefinition
        {
            EBuffType Type { get; }

            EStatType StatType { get; }

            string[] StatusEffectNames { get; }

            string[] StartEffectNames { get; }

            string[] EndEffectNames { get; }

            string DisplayName { get; }

            int IconSpriteIndex { get; }

            bool TriggerCharacterConditionChange { get; }

            bool CancelOnEnterCombat { get; }
        }
    }
}
