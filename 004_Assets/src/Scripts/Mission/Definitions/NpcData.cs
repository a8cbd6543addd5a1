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
		private readonly BBDictionary<GameID, NpcDefinition> m_DefinitionsByGameID = new BBDictionary<GameID, NpcDefinition>();
		private readonly BBDictionary<string, NpcDefinition> m_DefinitionsByName = new BBDictionary<string, NpcDefinition>();
		private readonly BBList<NpcType> m_Types = new BBList<NpcType>();
		private readonly ReadOnlyCollection<NpcType> m_TypesAccess;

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
			protected NpcType m_Type = NpcType.Invalid;
			protected string m_behaviorTreePath = string.Empty;
			protected string m_combatBehaviorTreePath = string.Empty;
			protected EType m_entityType = EType.NPC | EType.Humanoid;
			protected IdleType[] m_idleTypes = null;
			protected ENpcInteractionType m_interactionType = ENpcInteractionType.Invalid;
			protected IconMaterial m_interactionIcon = null;
			protected float[] m_detectionDistances = null;
			protected float[] m_detectionAngles = null;
			protected float[] m_notoritiesContinuous;
			protected float[] m_notoritiesInteractions;

			private AcierProtocol.ENpcCategory m_category = AcierProtocol.ENpcCategory.Invalid;
			private int m_threatLevel;
			private AcierProtocol.EEra m_age = AcierProtocol.EEra.Invalid;
			private int m_mapWeight;
			private int m_unlockLevel;
			private float m_closeRangeFactorStrikingAssasination;
			private float m_closeRangeFactorStealthAssasination;
			private float m_closeRangeFactorCombat;
			private float m_closeRangeAngleOverwriteStalking;
			private float m_stayAlarmedMinTime = 0f;
			private float m_momentOfChaosTime = 2.5f;
			private GameID m_weaponGameID;
			private GameID m_rangedWeaponGameID;
			private GameID m_humanoidPrefabOverride;
			private float m_HidingSpotInspectionDistance = 4.0f;
			private EHidingSpotFlags m_HidingSpotInspectionMask = EHidingSpotFlags.Undercover;
			#endregion Fields

			#region Serialization
			public override void Serialize(DataSerializerBase _s)
			{
				base.Serialize(_s);

				m_DataSerializer.Serialize(_s, ref m_category);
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
			public AcierProtocol.ENpcCategory Category
			{
				set { m_category = value; }
			}

			public int ThreatLevel
			{
				set { m_threatLevel = value; }
			}

			public AcierProtocol.EEra Age
			{
				set { m_age = value; }
			}

			public int MapWeight
			{
				set { m_mapWeight = value; }
			}

			public int UnlockLevel
			{
				set { m_unlockLevel = value; }
			}

			public float CloseRangeFactorStrikingAssasination
			{
				set { m_closeRangeFactorStrikingAssasination = value; }
			}

			public float CloseRangeFactorStealthAssasination
			{
				set { m_closeRangeFactorStealthAssasination = value; }
			}

			public float CloseRangeFactorCombat
			{
				set { m_closeRangeFactorCombat = value; }
			}

			public float CloseRangeAngleOverwriteStalking
			{
				set { m_closeRangeAngleOverwriteStalking = value; }
			}

			public float StayAlarmedMinTime
			{
				set { m_stayAlarmedMinTime = value; }
			}

			public float MomentOfChaosTime
			{
				set { m_momentOfChaosTime = value; }
			}

			public GameID WeaponGameID
			{
				set { m_weaponGameID = value; }
			}

			public GameID RangedWeaponGameID
			{
				set { m_rangedWeaponGameID = value; }
			}

			public GameID HumanoidPrefabOverride
			{
				set { m_humanoidPrefabOverride = value; }
			}

			public float HidingSpotInspectionDistance
			{
				set { m_HidingSpotInspectionDistance = value; }
			}

			public EHidingSpotFlags HidingSpotInspectionMask
			{
				set { m_HidingSpotInspectionMask = value; }
			}
			#endregion Properties

			#region Methods
			protected sealed override void PostConstructor()
			{
				m_entityType |= EType.Thief;

				if (m_weaponGameID != GameID.Invalid)
				{
					m_entityType |= EType.CloseRange;
				}

				if (m_rangedWeaponGameID != GameID.Invalid)
				{
					m_entityType |= EType.LongRange;
				}

				MapGeneratorData.FillFromStats(this, m_StatValues);
			}
			#endregion Methods
		}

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
			m_TypesAccess = new ReadOnlyCollection<NpcType>(m_Types);
		}

		private void AddDefinition(NpcDefinition _definition)
		{
			m_DefinitionsByGameID.Add(_definition.GameID, _definition);
			m_DefinitionsByName.Add(_definition.Name, _definition);
			m_Types.Add(_definition.Type);
		}
	}
}
