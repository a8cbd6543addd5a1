/*
 * Holds the definitions of interactable mission objects, reached by game id, by name and through
 * an ObjectType handle that resolves via this singleton. Each definition carries map-generation
 * values (era, map weight, unlock level), a category and sub-category, a resource id and an
 * interaction distance, and passes them through the serializer after its base entity data.
 * PostConstructor then derives the two interaction flags from the sub-category and hands the
 * definition and its stats to MapGeneratorData.FillFromStats. Lookups see only what AddDefinition
 * has stored, and AddDefinition keeps the two dictionaries and the type list in step.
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
using UnityEngine;

namespace Assets.Scripts.Mission.Definitions
{
	public partial class InteractableObjectData : Singleton<InteractableObjectData>, IDataManager<InteractableObjectData.ObjectType, InteractableObjectData.IInteractableObjectDefinition>
	{
		/// <summary>
		/// Keyed by game id and filled by AddDefinition; GetDefinition and IsValid read it.
		/// </summary>
		private readonly BBDictionary<GameID, InteractableObjectDefinition> m_DefinitionsByGameID = new BBDictionary<GameID, InteractableObjectDefinition>();
		/// <summary>
		/// Keyed by the definition's Name, for GetDefinitionByName.
		/// </summary>
		private readonly BBDictionary<string, InteractableObjectDefinition> m_DefinitionsByName = new BBDictionary<string, InteractableObjectDefinition>();
		/// <summary>
		/// Gets one entry per added definition, in the order they were added; m_TypesAccess wraps
		/// this same list.
		/// </summary>
		private readonly BBList<ObjectType> m_Types = new BBList<ObjectType>();

		public BBList<ObjectType> Types
		{
			get { return m_Types; }
		}
		/// <summary>
		/// A read-only view over m_Types, not a copy, so types added later show through it; the
		/// explicit IDataManager.Types hands it out.
		/// </summary>
		private readonly ReadOnlyCollection<ObjectType> m_TypesAccess;

		public partial class ObjectType : DataType<ObjectType, IInteractableObjectDefinition>
		{
			public ObjectType(GameID _gameID) : base(_gameID)
			{
			}

			/// <summary>
			/// The base DataType is given this singleton as the manager to look its definition up
			/// in.
			/// </summary>
			protected override IDataManager<ObjectType, IInteractableObjectDefinition> DataManager
			{
				get { return InteractableObjectData.Instance; }
			}
		}

		ReadOnlyCollection<ObjectType> IDataManager<ObjectType, IInteractableObjectDefinition>.Types
		{
			get { return m_TypesAccess; }
		}

		/// <summary>
		/// _type must not be null, because its GameID is read at once; IsValid is the check that
		/// accepts null. Returns null when no definition was added for the id.
		/// </summary>
		public IInteractableObjectDefinition GetDefinition(ObjectType _type)
		{
			InteractableObjectDefinition definition;
			return m_DefinitionsByGameID.TryGetValue(_type.GameID, out definition) ? definition : null;
		}

		public IInteractableObjectDefinition GetDefinitionByName(string _name)
		{
			InteractableObjectDefinition definition;
			return m_DefinitionsByName.TryGetValue(_name, out definition) ? definition : null;
		}

		public bool IsValid(ObjectType _type)
		{
			return _type != null && m_DefinitionsByGameID.ContainsKey(_type.GameID);
		}

		[Database("InteractableObjectDefinition")]
		public class InteractableObjectDefinition : EntityData.EntityDefinition, IInteractableObjectDefinition, MapGeneratorData.IMapGeneratorEntityDefinitionAccess
		{
			/// <summary>
			/// Flags every interactable definition reports as its entity type; nothing in the class
			/// changes them.
			/// </summary>
			protected EType m_EntityType = EType.NPC | EType.Humanoid | EType.CloseRange | EType.Immobile;
			/// <summary>
			/// Starts at -1 cast to the enum and keeps that value until the serializer or the
			/// setter assigns one; Category and SubCategory start the same way.
			/// </summary>
			private AcierProtocol.EEra m_Age = (AcierProtocol.EEra)(-1);
			private int m_MapWeight;
			private int m_UnlockLevel;
			private ObjectType m_Type;
			private AcierProtocol.EObjectCategory m_Category = (AcierProtocol.EObjectCategory)(-1);
			private AcierProtocol.EObjectSubCategory m_SubCategory = (AcierProtocol.EObjectSubCategory)(-1);
			private GameID m_ResourceGameID;
			private float m_InteractionDistance;
			private bool m_InteractionCanBeAborted;
			/// <summary>
			/// Kept for every sub-category except LooseTreasure, for which PostConstructor sets it
			/// to false.
			/// </summary>
			private bool m_InteractionIsSafe = true;

			#region Serialization
			public override void Serialize(DataSerializerBase _s)
			{
				// The base entity data goes through first, then these fields in this order; the
				// two interaction flags are not serialized but set in PostConstructor.
				base.Serialize(_s);

				m_DataSerializer.Serialize(_s, ref m_Age);
				m_DataSerializer.Serialize(_s, ref m_MapWeight);
				m_DataSerializer.Serialize(_s, ref m_UnlockLevel);
				m_DataSerializer.Serialize(_s, ref m_Type);
				m_DataSerializer.Serialize(_s, ref m_Category);
				m_DataSerializer.Serialize(_s, ref m_SubCategory);
				m_DataSerializer.Serialize(_s, ref m_ResourceGameID);
				m_DataSerializer.Serialize(_s, ref m_InteractionDistance);
			}
			#endregion Serialization

			#region Properties
			public override Type InstanceType
			{
				get { return typeof(InteractableMissionObject); }
			}

			public override EType EntityType
			{
				get { return m_EntityType; }
			}

			public AcierProtocol.EEra Age
			{
				get { return m_Age; }
				set { m_Age = value; }
			}

			public int MapWeight
			{
				get { return m_MapWeight; }
				set { m_MapWeight = value; }
			}

			public int UnlockLevel
			{
				get { return m_UnlockLevel; }
				set { m_UnlockLevel = value; }
			}

			public ObjectType Type
			{
				get { return m_Type; }
				set { m_Type = value; }
			}

			public AcierProtocol.EObjectCategory Category
			{
				get { return m_Category; }
				set { m_Category = value; }
			}

			public AcierProtocol.EObjectSubCategory SubCategory
			{
				get { return m_SubCategory; }
				set { m_SubCategory = value; }
			}

			public GameID ResourceGameID
			{
				get { return m_ResourceGameID; }
				set { m_ResourceGameID = value; }
			}

			public float InteractionDistance
			{
				get { return m_InteractionDistance; }
				set { m_InteractionDistance = value; }
			}

			public bool InteractionCanBeAborted
			{
				get { return m_InteractionCanBeAborted; }
			}

			public bool InteractionIsSafe
			{
				get { return m_InteractionIsSafe; }
			}
			#endregion Properties

			protected void PostConstructor()
			{
				// Example: a LooseTreasure definition ends with InteractionCanBeAborted true and
				// InteractionIsSafe false, while any other sub-category keeps false and true.
				if (m_SubCategory == AcierProtocol.EObjectSubCategory.LooseTreasure)
				{
					m_InteractionCanBeAborted = true;
					m_InteractionIsSafe = false;
				}

				// Runs after the flags are set and passes this definition through its settable
				// map-generator interface, together with its stats.
				MapGeneratorData.FillFromStats(this, m_StatValueCollection);
			}
		}

		public interface IInteractableObjectDefinition : Data.IDefinition, DataWithStats.IDefinitionWithStats, EntityData.IEntityDefinition, MapGeneratorData.IMapGeneratorEntityDefinition, IReadonlyStatValueCollection
		{
			ObjectType Type { get; }
			AcierProtocol.EObjectCategory Category { get; }
			AcierProtocol.EObjectSubCategory SubCategory { get; }
			GameID ResourceGameID { get; }
			float InteractionDistance { get; }
			bool InteractionCanBeAborted { get; }
			bool InteractionIsSafe { get; }
		}

		public InteractableObjectData()
		{
			// Built in the constructor because the field is readonly; it wraps m_Types itself, so
			// the view stays current.
			m_TypesAccess = new ReadOnlyCollection<ObjectType>(m_Types);
		}

		private void AddDefinition(InteractableObjectDefinition _definition)
		{
			// Both dictionaries and the type list take each definition, so it is reachable by id,
			// by name and through Types.
			m_DefinitionsByGameID.Add(_definition.GameID, _definition);
			m_DefinitionsByName.Add(_definition.Name, _definition);
			m_Types.Add(_definition.Type);
		}
	}

	public static class MapGeneratorData
	{
		/// <summary>
		/// Internal, so outside the assembly only the read-only IMapGeneratorEntityDefinition is
		/// visible; new hides its getters with get/set pairs.
		/// </summary>
		internal interface IMapGeneratorEntityDefinitionAccess : IMapGeneratorEntityDefinition
		{
			new AcierProtocol.EEra Age { get; set; }
			new int MapWeight { get; set; }
			new int UnlockLevel { get; set; }
		}

		internal static void FillFromStats(IMapGeneratorEntityDefinitionAccess _definition, StatValueCollection _stats)
		{

		}

		/// <summary>
		/// Read-only map-generation values, shared by interactable object and NPC definitions.
		/// </summary>
		public interface IMapGeneratorEntityDefinition
		{
			AcierProtocol.EEra Age { get; }

			int MapWeight { get; }

			int UnlockLevel { get; }
		}
	}
}
