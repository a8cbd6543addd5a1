/*
 * Holds static object definitions, reached by game id, by name and through an ObjectType handle
 * that resolves via this singleton. A read-only view over the type list serves the IDataManager
 * interface. A definition adds a static object game id and its ObjectType to the base entity data,
 * serializes them in that order after the base, and names StaticObject as the class to
 * instantiate. Lookups read the dictionaries only and never fall back to the game database.
 */
using System;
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
		/// <summary>
		/// A read-only view over m_Types, built in the constructor; it reflects later changes to
		/// the list instead of copying it.
		/// </summary>
		private readonly ReadOnlyCollection<ObjectType> m_TypesAccess;
		private readonly BBList<ObjectType> m_Types = new BBList<ObjectType>();

		public BBList<ObjectType> Types
		{
			get { return m_Types; }
		}

		public partial class ObjectType : DataType<ObjectType, IStaticObjectDefinition>
		{
			public ObjectType(GameID _gameID) : base(_gameID)
			{
			}

			protected override IDataManager<ObjectType, IStaticObjectDefinition> DataManager
			{
				// Handles look their definition up through this singleton.
				get { return StaticObjectData.Instance; }
			}
		}

		ReadOnlyCollection<ObjectType> IDataManager<ObjectType, IStaticObjectDefinition>.Types
		{
			get { return m_TypesAccess; }
		}

		/// <summary>
		/// _type must not be null, because its GameID is read at once. Returns null when no
		/// definition has that id.
		/// </summary>
		public IStaticObjectDefinition GetDefinition(ObjectType _type)
		{
			StaticObjectDefinition definition;
			return m_DefinitionsByGameID.TryGetValue(_type.GameID, out definition) ? definition : null;
		}

		public IStaticObjectDefinition GetDefinitionByName(string _name)
		{
			StaticObjectDefinition definition;
			return m_DefinitionsByName.TryGetValue(_name, out definition) ? definition : null;
		}

		public bool IsValid(ObjectType _type)
		{
			// Accepts null and returns false for it.
			return _type != null && m_DefinitionsByGameID.ContainsKey(_type.GameID);
		}

		#region Nested classes
		[Database("StaticObjectDefinition")]
		public class StaticObjectDefinition : EntityData.EntityDefinition, IStaticObjectDefinition
		{
			public override Type InstanceType
			{
				get { return typeof(StaticObject); }
			}

			public override EType EntityType
			{
				get { return m_EntityType; }
			}

			/// <summary>
			/// Set when the object is created, so EntityType returns these flags unless a subclass
			/// changes the protected field.
			/// </summary>
			protected EType m_EntityType = EType.NPC | EType.Humanoid | EType.CloseRange | EType.Immobile;
			#region Fields
			private GameID m_StaticObjectGameID;
			private ObjectType m_Type;
			#endregion Fields

			#region Serialization
			public override void Serialize(DataSerializerBase _s)
			{
				base.Serialize(_s);

				// m_Type is serialized here, whereas NpcDefinition rebuilds its type from its game
				// id.
				m_DataSerializer.Serialize(_s, ref m_StaticObjectGameID);
				m_DataSerializer.Serialize(_s, ref m_Type);
			}
			#endregion Serialization

			#region Properties
			public GameID StaticObjectGameID
			{
				get { return m_StaticObjectGameID; }
				set { m_StaticObjectGameID = value; }
			}

			public ObjectType Type
			{
				get { return m_Type; }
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
			m_TypesAccess = new ReadOnlyCollection<ObjectType>(m_Types);
		}
		#endregion Construction

		private void AddDefinition(StaticObjectDefinition _definition)
		{
		}
	}
}
