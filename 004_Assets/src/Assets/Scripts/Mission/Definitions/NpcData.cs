/*
 * Keeps the NPC definitions of a mission by game id, by name and by NpcType, and fills itself
 * lazily. GetDefinition(GameID) takes a definition it has not seen from the game database and
 * stores it through AddDefinition, so later id, name and type lookups find it. Each NpcDefinition
 * serializes after its character base data, rebuilds its NpcType from its game id during
 * serialization, and in PostConstructor adds entity-type flags from its weapons. It then passes
 * its map-generator values and stats to MapGeneratorData.FillFromStats. Idles are picked from an
 * array indexed by idle category, and CloneForInstance gives a shallow copy per instance.
 */
using System;
using System.Collections.ObjectModel;
using Assets.Scripts.Animation;
using Assets.Scripts.Mission.Logic;
using Assets.Scripts.Mission.Logic.Entities;
using static Assets.Scripts.Mission.Logic.Entities.EntityTypes;
using Assets.Scripts.Mission.Logic.RuleSystem;
using Assets.Scripts.Mission.Logic.Stats;
using Assets.Scripts.Mission.Utilities;
using AssetBundleData;
using Database;
using SharedBaseLib.Core;
using SharedBaseLib.Serialization;
using SolraDor.Utils;


namespace Assets.Scripts.Mission.Definitions
{
	public partial class NpcData : Singleton<NpcData>, IDataManager<NpcData.NpcType, NpcData.INpcDefinition>
	{
		/// <summary>
		/// Cache keyed by game id, which GetDefinition(GameID) checks before the game database.
		/// </summary>
		private readonly BBDictionary<GameID, NpcDefinition> m_DefinitionsByGameID = new BBDictionary<GameID, NpcDefinition>();
		/// <summary>
		/// GetDefinitionByName does not fall back to the game database, so a name resolves only
		/// after its definition has been added.
		/// </summary>
		private readonly BBDictionary<string, NpcDefinition> m_DefinitionsByName = new BBDictionary<string, NpcDefinition>();
		/// <summary>
		/// Grows by one type for each added definition.
		/// </summary>
		private readonly BBList<NpcType> m_Types = new BBList<NpcType>();

		public BBList<NpcType> Types
		{
			get { return m_Types; }
		}
		/// <summary>
		/// A read-only view over m_Types, so it tracks additions; the explicit IDataManager.Types
		/// returns it.
		/// </summary>
		private readonly ReadOnlyCollection<NpcType> m_TypesAccess;

		public partial class NpcType : DataType<NpcType, INpcDefinition>
		{
			/// <summary>
			/// Shared handle on GameID.Invalid; definitions hold it as their type until Serialize
			/// builds the real one.
			/// </summary>
			public static readonly NpcType Invalid = new NpcType(GameID.Invalid);

			public NpcType(GameID _gameID) : base(_gameID)
			{
			}

			protected override IDataManager<NpcType, INpcDefinition> DataManager
			{
				// The base DataType looks definitions up through this singleton.
				get { return NpcData.Instance; }
			}
		}

		ReadOnlyCollection<NpcType> IDataManager<NpcType, INpcDefinition>.Types
		{
			get { return m_TypesAccess; }
		}

		/// <summary>
		/// Reads only the cache: unlike the GameID overload it never loads from the game database.
		/// _type must not be null, because its GameID is read at once.
		/// </summary>
		public INpcDefinition GetDefinition(NpcType _type)
		{
			NpcDefinition definition;
			return m_DefinitionsByGameID.TryGetValue(_type.GameID, out definition) ? definition : null;
		}

		/// <summary>
		/// The NPC definition of the game id: the one added already, else the game database's, which is added
		/// (by game id, name and type); null when there is none.
		/// </summary>
		public INpcDefinition GetDefinition(GameID _gameID)
		{
			NpcDefinition definition;
			if (m_DefinitionsByGameID.TryGetValue(_gameID, out definition))
			{
				return definition;
			}
			// With no game database instance, an unknown id gives null instead of an exception.
			definition = GameDB.Instance != null ? GameDB.Instance.GetDef<NpcDefinition>(_gameID) : null;
			if (definition != null)
			{
				// Once cached, the next call for this id, and any name or type lookup, is answered
				// from the dictionaries.
				AddDefinition(definition);
			}
			return definition;
		}

		public INpcDefinition GetDefinitionByName(string _name)
		{
			NpcDefinition definition;
			return m_DefinitionsByName.TryGetValue(_name, out definition) ? definition : null;
		}

		/// <summary>
		/// Accepts null. Returns true only once a definition with the type's game id has been
		/// added.
		/// </summary>
		public bool IsValid(NpcType _type)
		{
			return _type != null && m_DefinitionsByGameID.ContainsKey(_type.GameID);
		}

		public static readonly IStatsHelper[] StatsHelpers = null;

		#region Nested classes
		[Database("NpcDefinition")]
		public class NpcDefinition : CharacterData.CharacterDefinition, INpcDefinition, MapGeneratorData.IMapGeneratorEntityDefinitionAccess
		{
			public enum ENpcInteractionType
			{
				Invalid,
				Merchant,
				Mission
			}

			#region Fields
			/// <summary>
			/// Replaced in Serialize by a type built from the definition's own game id.
			/// </summary>
			protected NpcType m_Type = NpcType.Invalid;
			protected string m_behaviorTreePath = string.Empty;
			protected string m_combatBehaviorTreePath = string.Empty;
			/// <summary>
			/// Base flags; PostConstructor ORs in Thief and the flags for the weapon ranges.
			/// </summary>
			protected EType m_entityType = EType.NPC | EType.Humanoid;
			/// <summary>
			/// Indexed by the int value of an idle category; see GetIdleType.
			/// </summary>
			protected IdleType[] m_idleTypes = null;
			protected ENpcInteractionType m_interactionType = ENpcInteractionType.Invalid;
			protected IconMaterial m_interactionIcon = IconMaterial.Invalid;
			protected float[] m_detectionDistances = null;
			protected float[] m_detectionAngles = null;
			protected float[] m_notoritiesContinuous;
			protected float[] m_notoritiesInteractions;

			private AcierProtocol.ENpcCategory m_category = (AcierProtocol.ENpcCategory)(-1);
			private int m_threatLevel;
			private AcierProtocol.EEra m_age = (AcierProtocol.EEra)(-1);
			private int m_mapWeight;
			private int m_unlockLevel;
			private float m_closeRangeFactorStrikingAssasination;
			private float m_closeRangeFactorStealthAssasination;
			private float m_closeRangeFactorCombat;
			private float m_closeRangeAngleOverwriteStalking;
			/// <summary>
			/// Start values that hold unless the data or a setter changes them: no minimum alarmed
			/// time, and 2.5 for the moment of chaos.
			/// </summary>
			private float m_stayAlarmedMinTime = 0f;
			private float m_momentOfChaosTime = 2.5f;
			private GameID m_weaponGameID;
			private GameID m_rangedWeaponGameID;
			private GameID m_humanoidPrefabOverride;
			/// <summary>
			/// Default inspection distance and hiding-spot mask, kept unless the data or a setter
			/// changes them.
			/// </summary>
			private float m_HidingSpotInspectionDistance = 4.0f;
			private EHidingSpotFlags m_HidingSpotInspectionMask = EHidingSpotFlags.Undercover;
			#endregion Fields

			#region Idles
			/// <summary>
			/// The idle the npc stands in by default: the one of its type's default category.
			/// </summary>
			public override IdleType DefaultIdleType
			{
				get { return GetIdleType(AcierProtocol.ENpcIdleCategory.NpcTypeDefault); }
			}

			/// <summary>
			/// The idle the npc passes through between idles: its neutral one.
			/// </summary>
			public override IdleType TransitionIdleType
			{
				get { return GetIdleType(AcierProtocol.ENpcIdleCategory.Neutral); }
			}

			/// <summary>
			/// The npc's idle of the category; Invalid when its data gives none.
			/// </summary>
			public override IdleType GetIdleType(AcierProtocol.ENpcIdleCategory _category)
			{
				// Example: with three idle types, a category of value 1 returns the second entry,
				// while value 3, a negative value or a null array returns IdleType.Invalid.
				int index = (int)_category;
				if (m_idleTypes == null || index < 0 || index >= m_idleTypes.Length)
				{
					return IdleType.Invalid;
				}
				return m_idleTypes[index];
			}
			#endregion Idles

			#region Serialization
			public override void Serialize(DataSerializerBase _s)
			{
				// The base character data is handled before anything here; the calls below set the
				// order in which the fields pass through the serializer.
				base.Serialize(_s);
				// m_Type is not serialized. It is rebuilt from GameID each time Serialize runs, so
				// it wraps the id the definition holds after base.Serialize.
				m_Type = new NpcType(GameID);

				m_DataSerializer.Serialize(_s, ref m_category);
				m_DataSerializer.Serialize(_s, ref m_detectionDistances);
				m_DataSerializer.Serialize(_s, ref m_detectionAngles);
				m_DataSerializer.Serialize(_s, ref m_threatLevel);
				m_DataSerializer.Serialize(_s, ref m_age);
				m_DataSerializer.Serialize(_s, ref m_mapWeight);
				m_DataSerializer.Serialize(_s, ref m_unlockLevel);
				m_DataSerializer.Serialize(_s, ref m_closeRangeFactorStrikingAssasination);
				m_DataSerializer.Serialize(_s, ref m_closeRangeFactorStealthAssasination);
				m_DataSerializer.Serialize(_s, ref m_closeRangeFactorCombat);
				m_DataSerializer.Serialize(_s, ref m_closeRangeAngleOverwriteStalking);
				m_DataSerializer.Serialize(_s, ref m_stayAlarmedMinTime);
				m_DataSerializer.Serialize(_s, ref m_momentOfChaosTime);
				m_DataSerializer.Serialize(_s, ref m_weaponGameID);
				m_DataSerializer.Serialize(_s, ref m_rangedWeaponGameID);
				m_DataSerializer.Serialize(_s, ref m_humanoidPrefabOverride);
				m_DataSerializer.Serialize(_s, ref m_HidingSpotInspectionDistance);
				m_DataSerializer.Serialize(_s, ref m_HidingSpotInspectionMask);
			}
			#endregion Serialization

			#region Properties
			public override Type InstanceType
			{
				get { return typeof(NpcCharacter); }
			}

			public override EType EntityType
			{
				get { return m_entityType; }
			}

			public float[] NotoritiesInteractions
			{
				get { return m_notoritiesInteractions; }
			}

			public float[] NotoritiesContinuous
			{
				get { return m_notoritiesContinuous; }
			}

			public float[] DetectionAngles
			{
				get { return m_detectionAngles; }
			}

			public float[] DetectionDistances
			{
				get { return m_detectionDistances; }
			}

			public IconMaterial InteractionIcon
			{
				get { return m_interactionIcon; }
			}

			public ENpcInteractionType InteractionType
			{
				get { return m_interactionType; }
			}

			public NpcType Type
			{
				get { return m_Type; }
			}

			public string CombatBehaviorTreePath
			{
				get { return m_combatBehaviorTreePath; }
			}

			public string BehaviorTreePath
			{
				get { return m_behaviorTreePath; }
			}

			public AcierProtocol.ENpcCategory Category
			{
				get { return m_category; }
				set { m_category = value; }
			}

			public int ThreatLevel
			{
				get { return m_threatLevel; }
				set { m_threatLevel = value; }
			}

			public AcierProtocol.EEra Age
			{
				get { return m_age; }
				set { m_age = value; }
			}

			public int MapWeight
			{
				get { return m_mapWeight; }
				set { m_mapWeight = value; }
			}

			public int UnlockLevel
			{
				get { return m_unlockLevel; }
				set { m_unlockLevel = value; }
			}

			public float CloseRangeFactorStrikingAssasination
			{
				get { return m_closeRangeFactorStrikingAssasination; }
				set { m_closeRangeFactorStrikingAssasination = value; }
			}

			public float CloseRangeFactorStealthAssasination
			{
				get { return m_closeRangeFactorStealthAssasination; }
				set { m_closeRangeFactorStealthAssasination = value; }
			}

			public float CloseRangeFactorCombat
			{
				get { return m_closeRangeFactorCombat; }
				set { m_closeRangeFactorCombat = value; }
			}

			public float CloseRangeAngleOverwriteStalking
			{
				get { return m_closeRangeAngleOverwriteStalking; }
				set { m_closeRangeAngleOverwriteStalking = value; }
			}

			public float StayAlarmedMinTime
			{
				get { return m_stayAlarmedMinTime; }
				set { m_stayAlarmedMinTime = value; }
			}

			public float MomentOfChaosTime
			{
				get { return m_momentOfChaosTime; }
				set { m_momentOfChaosTime = value; }
			}

			public GameID WeaponGameID
			{
				get { return m_weaponGameID; }
				set { m_weaponGameID = value; }
			}

			public GameID RangedWeaponGameID
			{
				get { return m_rangedWeaponGameID; }
				set { m_rangedWeaponGameID = value; }
			}

			public GameID HumanoidPrefabOverride
			{
				get { return m_humanoidPrefabOverride; }
				set { m_humanoidPrefabOverride = value; }
			}

			public float HidingSpotInspectionDistance
			{
				get { return m_HidingSpotInspectionDistance; }
				set { m_HidingSpotInspectionDistance = value; }
			}

			public EHidingSpotFlags HidingSpotInspectionMask
			{
				get { return m_HidingSpotInspectionMask; }
				set { m_HidingSpotInspectionMask = value; }
			}
			#endregion Properties

			#region Methods
			/// <summary>
			/// A copy of the definition for one more instance of the NPC (an NPC spawned in the mission).
			/// </summary>
			public NpcDefinition CloneForInstance()
			{
				// MemberwiseClone copies fields shallowly. The clone shares the original's arrays
				// (idle types, detection and notoriety values) and its NpcType, so writing an
				// array element affects both. Assigning a property such as WeaponGameID on the
				// clone leaves the original unchanged.
				return (NpcDefinition)MemberwiseClone();
			}

			/// <summary>
			/// Sealed, so subclasses cannot replace how these flags are derived.
			/// </summary>
			protected sealed override void PostConstructor()
			{
				// Every NPC definition gets Thief. Example: a melee weapon id and no ranged one
				// give NPC | Humanoid | Thief | CloseRange, while both ids give CloseRange and
				// LongRange together.
				m_entityType |= EType.Thief;

				if (m_weaponGameID != GameID.Invalid)
				{
					m_entityType |= EType.CloseRange;
				}

				if (m_rangedWeaponGameID != GameID.Invalid)
				{
					m_entityType |= EType.LongRange;
				}

				// After the flags, as in the interactable definitions, the map-generator values
				// and stats go to MapGeneratorData.FillFromStats.
				MapGeneratorData.FillFromStats(this, m_StatValueCollection);
			}
			#endregion Methods
		}

		/// <summary>
		/// The read-only face of an NPC definition that GetDefinition and GetDefinitionByName hand
		/// out; the setters on NpcDefinition are not part of it.
		/// </summary>
		public interface INpcDefinition : CharacterData.ICharacterDefinition, DataWithStats.IDefinitionWithStats, EntityData.IEntityDefinition, MapGeneratorData.IMapGeneratorEntityDefinition, IRulesCollectionCarrier, IReadonlyStatValueCollection
		{
			string BehaviorTreePath { get; }

			string CombatBehaviorTreePath { get; }

			NpcType Type { get; }

			int ThreatLevel { get; }

			AcierProtocol.ENpcCategory Category { get; }

			NpcDefinition.ENpcInteractionType InteractionType { get; }

			IconMaterial InteractionIcon { get; }

			float[] DetectionDistances { get; }

			float[] DetectionAngles { get; }

			float CloseRangeFactorStrikingAssasination { get; }

			float CloseRangeFactorStealthAssasination { get; }

			float CloseRangeFactorCombat { get; }

			float CloseRangeAngleOverwriteStalking { get; }

			float[] NotoritiesContinuous { get; }

			float[] NotoritiesInteractions { get; }

			float StayAlarmedMinTime { get; }

			float MomentOfChaosTime { get; }

			GameID WeaponGameID { get; }

			GameID RangedWeaponGameID { get; }

			GameID HumanoidPrefabOverride { get; }

			float HidingSpotInspectionDistance { get; }

			EHidingSpotFlags HidingSpotInspectionMask { get; }
		}

		#endregion Nested classes

		public NpcData()
		{
			// Wraps m_Types once; the view stays current as definitions are added.
			m_TypesAccess = new ReadOnlyCollection<NpcType>(m_Types);
		}

		private void AddDefinition(NpcDefinition _definition)
		{
			// Uses Add on both dictionaries. GetDefinition(GameID) calls this only after a cache
			// miss on the id.
			m_DefinitionsByGameID.Add(_definition.GameID, _definition);
			m_DefinitionsByName.Add(_definition.Name, _definition);
			m_Types.Add(_definition.Type);
		}
	}
}
