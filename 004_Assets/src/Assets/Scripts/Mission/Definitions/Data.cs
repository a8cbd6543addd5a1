/*
 * Base for every database definition. Data.Definition adds an integer Id, the abstract
 * InstanceType and two initialization hooks that do nothing until a subclass overrides them.
 * IDefinition is the minimal contract (Id, GameID, InstanceType, Name) that the other definitions
 * build on.
 */
using System;
using AcierProtocol;
using Assets.Scripts.Mission.Logic.RuleSystem;
using AssetBundleData;
using Database;
using SharedBaseLib.Core;
using SharedBaseLib.Serialization;
using SolraDor.Utils;

namespace Assets.Scripts.Mission.Definitions
{
    public static partial class Data
    {
        public const string DefaultTemplateTypeName = "__DefaultTemplate";

        public abstract partial class Definition : DBEntry, IDefinition
        {
            /// <summary>
            /// The field is static, so a single serializer instance is shared by the definitions of
            /// every subclass.
            /// </summary>
            protected static readonly DefinitionSerializer m_DataSerializer = new DefinitionSerializer();

            /// <summary>
            /// Only the copying constructor assigns it, from the source definition; every other
            /// constructor leaves it at 0.
            /// </summary>
            private readonly int m_Id;
            public abstract Type InstanceType { get; }

            public int Id
            {
                get { return this.m_Id; }
            }

            protected Definition() : this(null)
            {
            }

            protected Definition(AssetBundleInfo _assetBundleInfo) : base(_assetBundleInfo)
            {
            }

            protected Definition(AssetBundleInfo _assetBundleInfo, bool _addToDefinitionManager) : base(_assetBundleInfo)
            {
            }

            /// <summary>
            /// Copies the source definition's Id; a null _definition throws NullReferenceException.
            /// </summary>
            protected Definition(AssetBundleInfo _assetBundleInfo, bool _addToDefinitionManager, Definition _definition) : base(_assetBundleInfo)
            {
                this.m_Id = _definition.m_Id;
            }

            public override void Serialize(SharedBaseLib.Serialization.DataSerializerBase _s)
            {
                base.Serialize(_s);
            }

            /// <summary>
            /// InitializePass1 is called first and InitializePass2 later, as SetPlayerInternal
            /// does; CharacterDefinition builds its rules collection in the second pass.
            /// </summary>
            public virtual void InitializePass1()
            {
            }

            public virtual void InitializePass2()
            {
            }
        }

        public interface IDefinition
        {
            int Id { get; }

            GameID GameID { get; }

            Type InstanceType { get; }

            string Name { get; }
        }
    }
}
