using System.Collections.ObjectModel;
using Assets.Scripts.Mission.Logic.Entities;
using static Assets.Scripts.Mission.Logic.Entities.EntityTypes;
using Assets.Scripts.Mission.Logic.Stats;
using AssetBundleData;
using Database;
using SharedBaseLib.Core;
using SharedBaseLib.Serialization;
using SolraDor.Utils;

namespace Assets.Scripts.Mission.Definitions
{
	public partial class StaticObjectData : Singleton<StaticObjectData>, IDataManager<StaticObjectData.ObjectType, StaticObjectData.IStaticObjectDefinition>
	{
		private readonly BBDictionary<GameID, StaticObjectDefinition> m_DefinitionsByGameID = new BBDictionary<GameID, StaticObjectDefinition>();
		private readonly BBDictionary<string, StaticObjectDefinition> m_DefinitionsByName = new BBDictionary<string, StaticObjectDefinition>();
		private readonly ReadOnlyCollection<ObjectType> m_TypesAccess;
		private readonly BBList<ObjectType> m_Types = new BBList<ObjectType>();

		#region Nested classes
		[Database("StaticObjectDefinition")]
		public class StaticObjectDefinition : EntityData.EntityDefinition, IStaticObjectDefinition
		{
			protected EType m_EntityType = EType.NPC | EType.Humanoid | EType.CloseRange | EType.Immobile;
			#region Fields
			private GameID m_StaticObjectGameID;
			private ObjectType m_Type;
			#endregion Fields

			#region Serialization
			public override void Serialize(DataSerializerBase _s)
			{
				base.Serialize(_s);

				m_DataSerializer.Serialize(_s, ref m_StaticObjectGameID);
				m_DataSerializer.Serialize(_s, ref m_Type);
			}
			#endregion Serialization

			#region Properties
			public GameID StaticObjectGameID
			{
				set { m_StaticObjectGameID = value; }
			}

			public ObjectType Type
			{
				set { m_Type = value; }
			}
			#endregion Properties

			#region Methods
			protected void PostConstructor()
			{

			}
			#endregion Methods
		}

		public interface IStaticObjectDefinition : Data.IDefinition, DataWithStats.IDefinitionWithStats, EntityData.IEntityDefinition, IReadonlyStatValueCollection
		{
			GameID StaticObjectGameID { get; }
			ObjectType Type { get; }
		}
		#endregion Nested classes

		#region Construction
		public StaticObjectData()
		{
		}
		#endregion Construction

		private void AddDefinition(StaticObjectDefinition _definition)
		{
		}
	}
}
