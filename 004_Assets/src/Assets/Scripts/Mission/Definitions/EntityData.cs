using SharedBaseLib.Core;
using SharedBaseLib.Debugging;
using SharedBaseLib.Serialization;

using Database;
using Database.EntryData;

using UnityEngine;
using SolraDor.ContentManager;
using SolraDor.Utils;

using Assets.Scripts.Mission.Logic.Stats;
using Assets.Scripts.Mission.Logic.Entities;
using static Assets.Scripts.Mission.Logic.Entities.EntityTypes;
using Assets.Scripts.Mission.Logic;
using Assets.Scripts.Mission.Utilities;
using Assets.Scripts.Mission.UI.LogicInterface;
using AcierProtocol;
using AcierProtocolSerializer;
using Assets.Scripts.Mission.Data;
using Assets.Scripts.Mission.Logic.RuleSystem;

namespace Assets.Scripts.Mission.Definitions
{
    public static partial class EntityData
    {
        public abstract partial class EntityDefinition : DataWithStats.DefinitionWithStats, Data.IDefinition, DataWithStats.IDefinitionWithStats, EntityData.IEntityDefinition, IReadonlyStatValueCollection
        {
            public abstract EType EntityType { get; }

            public override void Serialize(DataSerializerBase _s)
            {
                base.Serialize(_s);
            }
        }

        public interface IEntityDefinition : Data.IDefinition, DataWithStats.IDefinitionWithStats, IReadonlyStatValueCollection
        {
            EType EntityType { get; }

            bool SkipLogicUpdateAllowed { get; }
        }
    }
}
