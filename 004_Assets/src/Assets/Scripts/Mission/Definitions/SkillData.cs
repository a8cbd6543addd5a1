/*
 * Holds the skill definitions of a mission as a singleton and loads each one lazily from the game
 * database the first time it is asked for by type. SkillDefinition carries a skill's serialized
 * settings (type, rank, rule, trigger categories, activation, blocking) plus icons and text keys.
 * ApproachSkillDefinition extends it with the distances, heights, speed and mode flags for moving
 * toward a target. GetDefinition searches the cache and falls back to the database; AddDefinition
 * files a found definition into the cache lists and then binds its rule to its skill type.
 */
using System;
using System.Collections.ObjectModel;
using Assets.Scripts.Mission.Logic;
using Assets.Scripts.Mission.Logic.RuleSystem;
using Assets.Scripts.Mission.Logic.Stats;
using static Assets.Scripts.Mission.Logic.Stats.StatTypes;
using Assets.Scripts.Mission.Motion;
using Assets.Scripts.Mission.UI.LogicInterface;
using Assets.Scripts.Mission.Utilities;
using AssetBundleData;
using Database;
using SharedBaseLib.Core;
using SharedBaseLib.Serialization;
using SolraDor.Utils;

namespace Assets.Scripts.Mission.Definitions
{
	public class SkillData : Singleton<SkillData>
	{
		/// <summary>
		/// Cache of the definitions GetDefinition has found, searched in insertion order by type;
		/// in the shown code it only grows, by one entry per distinct type loaded.
		/// </summary>
		private readonly BBList<SkillDefinition> m_Definitions = new BBList<SkillDefinition>();
		private readonly ApproachSkillDefinition[] m_SkillDefinitionsByInteractionReason;

		#region ISkillDefinitionAccess
		/// <summary>
		/// AddDefinition adds every cached definition here as well; approach skills are also added
		/// to the list below.
		/// </summary>
		private readonly BBList<ISkillDefinition> m_ActiveSkillDefinitions = new BBList<ISkillDefinition>();
		private readonly BBList<IApproachSkillDefinition> m_ApproachSkillDefinitions = new BBList<IApproachSkillDefinition>();
		private readonly ReadOnlyCollection<ISkillDefinition> m_ActiveSkillDefinitionsAccess;
		private readonly ReadOnlyCollection<IApproachSkillDefinition> m_ApproachSkillDefinitionsAccess;
		#endregion ISkillDefinitionAccess


		private static readonly BBDictionary<string, SkillPreview> s_SkillPreviewCache = new BBDictionary<string, SkillPreview>();

		private static BBList<float> s_parameters = null;

		#region Nested classes
		/// <summary>
		/// Pairs a stat with the stat a rule works on, a magnitude, and whether the bonus adds or
		/// multiplies; its properties can only be written, not read.
		/// </summary>
		public class SkillPreview
		{
			public enum EBonusType
			{
				/// <summary>
				/// Invalid is the first member, so a default-initialized EBonusType is Invalid.
				/// </summary>
				Invalid, Additive, Multiplicative
			}

			private StatTypes.EStatType m_StatType;
			private StatTypes.EStatType m_RuleStatType;
			private float m_Magnitude;
			private EBonusType m_BonusType;

			public SkillPreview(StatTypes.EStatType _statType, StatTypes.EStatType _ruleStatType, float _magnitude, EBonusType _bonusType)
			{
				StatType = _statType;
				RuleStatType = _ruleStatType;
				Magnitude = _magnitude;
				BonusType = _bonusType;
			}

			public StatTypes.EStatType StatType
			{
				set { m_StatType = value; }
			}

			public StatTypes.EStatType RuleStatType
			{
				set { m_RuleStatType = value; }
			}

			public float Magnitude
			{
				set { m_Magnitude = value; }
			}

			public EBonusType BonusType
			{
				set { m_BonusType = value; }
			}
		}

		/// <summary>
		/// Marks this class for the database under the name SkillDefinition, which is the type
		/// GameDB.GetDef is asked for in GetDefinition.
		/// </summary>
		[Database("SkillDefinition")]
		public class SkillDefinition : Data.Definition, ISkillDefinition
		{
			#region Fields
			/// <summary>
			/// Type, base type and rule stay Invalid until Serialize fills them; Enabled reads
			/// false while the rule type is Invalid.
			/// </summary>
			private Enum<SkillTypes> m_Type = Enum<SkillTypes>.Invalid;
			private int m_Rank;
			private int m_MaxRank;
			private Enum<SkillTypes> m_BaseSkillType = Enum<SkillTypes>.Invalid;
			private Enum<RuleTypes> m_RuleType = Enum<RuleTypes>.Invalid;
			private ETriggerCategoryFlags m_Categories;
			private ETriggerFrequency m_Frequency;
			private ESkillActivationType m_ActivationType;
			private int m_Priority;
			/// <summary>
			/// Blocking is true unless the serialized data sets it otherwise.
			/// </summary>
			private bool m_Blocking = true;
			private bool m_Abortable;
			private bool m_ForceSkillWheel = false;

			private LocaKey m_NameLocaKey;
			private LocaKey m_DescriptionLocaKey;
			private UnityResource m_IconUp;
			private UnityResource m_IconDown;
			#endregion Fields

			#region Serialization
			/// <summary>
			/// Fields go through the serializer in a fixed order after the base fields, so reading
			/// and writing must keep the same sequence; reordering or inserting a field shifts
			/// every later value.
			/// </summary>
			public override void Serialize(DataSerializerBase _s)
			{
				base.Serialize(_s);

				m_DataSerializer.Serialize(_s, ref m_Type);
				m_DataSerializer.Serialize(_s, ref m_BaseSkillType);
				m_DataSerializer.Serialize(_s, ref m_RuleType);
				m_DataSerializer.Serialize(_s, ref m_Categories);
				m_DataSerializer.Serialize(_s, ref m_ActivationType);
				m_DataSerializer.Serialize(_s, ref m_Priority);
				m_DataSerializer.Serialize(_s, ref m_Blocking);
				m_DataSerializer.Serialize(_s, ref m_Abortable);
				m_DataSerializer.Serialize(_s, ref m_ForceSkillWheel);
				m_DataSerializer.Serialize(_s, ref m_Rank);
				m_DataSerializer.Serialize(_s, ref m_MaxRank);
			}
			#endregion Serialization

			#region Properties
			public override Type InstanceType
			{
				get { return typeof(SkillDefinition); }
			}

			public Enum<SkillTypes> Type
			{
				get { return m_Type; }
			}

			public int Rank
			{
				get { return m_Rank; }
			}

			public Enum<SkillTypes> BaseSkillType
			{
				get { return m_BaseSkillType; }
			}

			public int MaxRank
			{
				get { return m_MaxRank; }
			}

			/// <summary>
			/// The id the interface knows the skill by: its name.
			/// </summary>
			public string SkillId
			{
				// The skill's id is simply the definition's Name, so two definitions with the same
				// name share an id.
				get { return Name; }
			}

			/// <summary>
			/// The icon of the skill's button when up (null while it cannot be loaded).
			/// </summary>
			public UnityEngine.Texture2D SkillIcon_Up
			{
				// Returns null when no up resource is set; otherwise the resource is asked for its
				// Texture2D.
				get { return m_IconUp != null ? m_IconUp.GetObject<UnityEngine.Texture2D>() : null; }
			}

			/// <summary>
			/// The icon of the skill's button when pressed (null while it cannot be loaded).
			/// </summary>
			public UnityEngine.Texture2D SkillIcon_Down
			{
				get { return m_IconDown != null ? m_IconDown.GetObject<UnityEngine.Texture2D>() : null; }
			}

			/// <summary>
			/// The icon of the skill outside its button, in its normal state: the up icon.
			/// </summary>
			public UnityEngine.Texture SkillIcon_Out_Normal
			{
				// Reuses the up icon, so it is null whenever SkillIcon_Up is null.
				get { return SkillIcon_Up; }
			}

			/// <summary>
			/// A skill is enabled when it has a rule to apply.
			/// </summary>
			public bool Enabled
			{
				// Example: a skill whose rule type was never serialized keeps Invalid, so Enabled
				// is false; any other rule type makes it true.
				get { return !m_RuleType.Equals(Enum<RuleTypes>.Invalid); }
			}

			public Enum<RuleTypes> RuleType
			{
				get { return m_RuleType; }
			}

			public ETriggerFrequency Frequency
			{
				get { return m_Frequency; }
			}

			public ETriggerCategoryFlags Categories
			{
				get { return m_Categories; }
			}

			public ESkillActivationType ActivationType
			{
				get { return m_ActivationType; }
			}

			public bool Blocking
			{
				get { return m_Blocking; }
			}

			public bool ForceSkillWheel
			{
				get { return m_ForceSkillWheel; }
			}

			public bool Abortable
			{
				get { return m_Abortable; }
			}

			public int Priority
			{
				get { return m_Priority; }
			}

			public RuleData.IRuleDefinition RuleDefinition
			{
				// Looked up in RuleData on every access rather than stored, so it reflects
				// whatever RuleData returns for m_RuleType at that moment.
				get { return RuleData.Instance.GetDefinition(m_RuleType); }
			}

			public LocaKey NameLocaKey
			{
				get { return m_NameLocaKey; }
				set { m_NameLocaKey = value; }
			}

			public LocaKey DescriptionLocaKey
			{
				get { return m_DescriptionLocaKey; }
				set { m_DescriptionLocaKey = value; }
			}

			public UnityResource IconUp
			{
				get { return m_IconUp; }
				set { m_IconUp = value; }
			}

			public UnityResource IconDown
			{
				get { return m_IconDown; }
				set { m_IconDown = value; }
			}
			#endregion Properties

			#region Methods
			/// <summary>
			/// The skill's rule is the rule of the skill.
			/// </summary>
			public override void InitializePass1()
			{
				// Only the concrete RuleData.RuleDefinition can take the skill type; a null lookup
				// or another implementation of the interface is skipped and nothing is changed.
				RuleData.RuleDefinition ruleDefinition = RuleDefinition as RuleData.RuleDefinition;
				if (ruleDefinition != null)
				{
					ruleDefinition.SetSkillType(m_Type);
				}
			}

			protected void FillRankDefinitions(AssetBundleInfo _assetBundleInfo)
			{
			}
			#endregion Methods
		}

		/// <summary>
		/// A skill that first moves its user toward a target; it adds the approach settings to the
		/// base skill data and is also listed among approach skills when cached.
		/// </summary>
		public class ApproachSkillDefinition : SkillDefinition, IApproachSkillDefinition
		{
			#region Fields
			private EInteractionReason m_InteractionReason;
			private IconMaterial m_IconMaterial;
			private float m_MaxDistance;
			private float m_MinDistance;
			private float m_StartDistance;
			private float m_MinHeight;
			private float m_StartHeight;
			private AcierProtocol.EMovementSpeed m_Speed;
			private bool m_StopAfterApproaching;
			private bool m_RetainPathAfterApproaching;
			/// <summary>
			/// Starts from TargetApproacher.k_DefaultModeIndep until Serialize writes a value.
			/// </summary>
			private TargetApproacher.EModeFlags m_ApproachingModeFlags = TargetApproacher.k_DefaultModeIndep;
			#endregion Fields

			#region Serialization
			public override void Serialize(DataSerializerBase _s)
			{
				// The base skill fields are handled first, so in the stream the approach fields
				// follow them in the order below.
				base.Serialize(_s);

				m_DataSerializer.Serialize(_s, ref m_InteractionReason);
				m_DataSerializer.Serialize(_s, ref m_MaxDistance);
				m_DataSerializer.Serialize(_s, ref m_MinDistance);
				m_DataSerializer.Serialize(_s, ref m_StartDistance);
				m_DataSerializer.Serialize(_s, ref m_MinHeight);
				m_DataSerializer.Serialize(_s, ref m_StartHeight);
				m_DataSerializer.Serialize(_s, ref m_Speed);
				m_DataSerializer.Serialize(_s, ref m_StopAfterApproaching);
				m_DataSerializer.Serialize(_s, ref m_RetainPathAfterApproaching);
				m_DataSerializer.Serialize(_s, ref m_ApproachingModeFlags);
			}
			#endregion Serialization

			#region Properties
			public EInteractionReason InteractionReason
			{
				get { return m_InteractionReason; }
			}

			public IconMaterial IconMaterial
			{
				get { return m_IconMaterial; }
			}

			public float MaxDistance
			{
				get { return m_MaxDistance; }
			}

			public float MinDistance
			{
				get { return m_MinDistance; }
			}

			public float StartDistance
			{
				get { return m_StartDistance; }
			}

			public float MinHeight
			{
				get { return m_MinHeight; }
			}

			public float StartHeight
			{
				get { return m_StartHeight; }
			}

			public AcierProtocol.EMovementSpeed Speed
			{
				get { return m_Speed; }
			}

			public bool StopAfterApproaching
			{
				get { return m_StopAfterApproaching; }
			}

			public bool RetainPathAfterApproaching
			{
				get { return m_RetainPathAfterApproaching; }
			}

			public TargetApproacher.EModeFlags ApproachingModeFlags
			{
				get { return m_ApproachingModeFlags; }
			}
			#endregion Properties
		}

		/// <summary>
		/// Read-only view of an approach skill, exposed in addition to ISkillDefinition.
		/// </summary>
		public interface IApproachSkillDefinition : Data.IDefinition, ISkillDefinition
		{
			EInteractionReason InteractionReason { get; }

			IconMaterial IconMaterial { get; }

			float MaxDistance { get; }

			float MinDistance { get; }

			float StartDistance { get; }

			float MinHeight { get; }

			float StartHeight { get; }

			AcierProtocol.EMovementSpeed Speed { get; }

			bool StopAfterApproaching { get; }

			bool RetainPathAfterApproaching { get; }

			TargetApproacher.EModeFlags ApproachingModeFlags { get; }
		}

		/// <summary>
		/// Read-only view of a skill definition handed out by GetDefinition.
		/// </summary>
		public interface ISkillDefinition : Data.IDefinition
		{
			Enum<SkillTypes> Type { get; }

			int Rank { get; }

			Enum<SkillTypes> BaseSkillType { get; }

			int MaxRank { get; }

			Enum<RuleTypes> RuleType { get; }

			bool Enabled { get; }

			string SkillId { get; }

			UnityEngine.Texture2D SkillIcon_Up { get; }

			UnityEngine.Texture2D SkillIcon_Down { get; }

			UnityEngine.Texture SkillIcon_Out_Normal { get; }

			RuleData.IRuleDefinition RuleDefinition { get; }

			ETriggerFrequency Frequency { get; }

			ETriggerCategoryFlags Categories { get; }

			ESkillActivationType ActivationType { get; }

			bool Blocking { get; }

			bool ForceSkillWheel { get; }

			bool Abortable { get; }

			int Priority { get; }

			LocaKey NameLocaKey { get; }

			LocaKey DescriptionLocaKey { get; }

			UnityResource IconUp { get; }

			UnityResource IconDown { get; }
		}
		#endregion Nested classes

		#region Construction
		public SkillData()
		{
		}
		#endregion Construction

		/// <summary>
		/// The definition of the skill; one not met yet is taken from the game database, where the skill's name is its id.
		/// </summary>
		public ISkillDefinition GetDefinition(Enum<SkillTypes> _type)
		{
			// Linear scan, so the cost grows with the number of cached skills; the first
			// definition whose Type equals _type wins.
			foreach (SkillDefinition definition in m_Definitions)
			{
				if (definition.Type.Equals(_type))
				{
					return definition;
				}
			}
			// The database is skipped, giving null, when _type is Invalid or no GameDB instance
			// exists; otherwise the definition is fetched under a GameID built from the type's
			// string form.
			SkillDefinition gameDBDefinition = _type.Equals(Enum<SkillTypes>.Invalid) || GameDB.Instance == null ? null : GameDB.Instance.GetDef<SkillDefinition>(new GameID(_type.ToString()));
			// A database entry whose own Type differs from the requested one is rejected. A miss
			// is not remembered, so each later call for that type asks the database again.
			if (gameDBDefinition == null || !gameDBDefinition.Type.Equals(_type))
			{
				return null;
			}
			// Only a matching definition is cached, so the next call for this type returns it from
			// the scan above.
			AddDefinition(gameDBDefinition);
			return gameDBDefinition;
		}

		private void AddDefinition(SkillDefinition _definition)
		{
			// Both lists are filled before InitializePass1 runs, so the definition is already
			// cached when its rule is bound.
			m_Definitions.Add(_definition);
			m_ActiveSkillDefinitions.Add(_definition);
			// The cast picks out approach skills so that they also land in the approach list;
			// plain skills skip that step.
			ApproachSkillDefinition approachSkillDefinition = _definition as ApproachSkillDefinition;
			if (approachSkillDefinition != null)
			{
				AddApproachSkill(approachSkillDefinition);
			}
			// Binds the skill's rule to m_Type through RuleData; done once per definition, when it
			// first enters the cache.
			_definition.InitializePass1();
		}

		private void AddApproachSkill(ApproachSkillDefinition _definition)
		{
			// Approach skills end up in this list and in both general lists filled by
			// AddDefinition.
			m_ApproachSkillDefinitions.Add(_definition);
		}
	}
}
