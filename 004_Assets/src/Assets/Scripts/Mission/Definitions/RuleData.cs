/*
 * Keeps rule definitions in a list and finds them by rule type, taking any it lacks from the game
 * database under a game id built from the type's text. A rule definition learns its type and class
 * from its name in InitializePass1, which AddDefinition runs before storing it. Besides the base
 * stats data, it serializes only the effect package id.
 */
using System;
using System.Collections.Generic;
using Assets.Scripts.Mission.Logic.RuleSystem;
using Assets.Scripts.Mission.Logic.Stats;
using static Assets.Scripts.Mission.Logic.Stats.StatTypes;
using Assets.Scripts.Mission.UI.LogicInterface;
using Assets.Scripts.Mission.Utilities;
using Database;
using SharedBaseLib.Core;
using SharedBaseLib.Serialization;
using SolraDor.Utils;


namespace Assets.Scripts.Mission.Definitions
{
	public class RuleData : Singleton<RuleData>
	{
		private readonly BBList<RuleDefinition> m_Definitions = new BBList<RuleDefinition>();

		#region Nested classes
		[Database("RuleDefinition")]
		public class RuleDefinition : DataWithStats.DefinitionWithStats, IRuleDefinition
		{
			protected Type m_ClassType;
			protected Enum<RuleTypes> m_Type;

			private GameID m_EffectPackageGameID;
			private Enum<SkillTypes> m_SkillType;

			public static readonly IStatsHelper[] StatsHelpers = null;

			#region Serialization
			public override void Serialize(DataSerializerBase _s)
			{
				base.Serialize(_s);

				m_DataSerializer.Serialize(_s, ref m_EffectPackageGameID);
			}
			#endregion Serialization

			#region Properties
			public override Type InstanceType
			{
				// Set only by InitializePass1; before that it is null.
				get { return m_ClassType; }
			}

			public Type ClassType
			{
				get { return m_ClassType; }
			}

			public Enum<RuleTypes> Type
			{
				get { return m_Type; }
			}

			public Enum<SkillTypes> SkillType
			{
				get { return m_SkillType; }
			}

			public GameID EffectPackageGameID
			{
				get { return m_EffectPackageGameID; }
				set { m_EffectPackageGameID = value; }
			}
			#endregion Properties

			#region Methods
			/// <summary>
			/// The rule is known by its name: its type is the rule type of that name, its class the rule class of that name.
			/// </summary>
			public override void InitializePass1()
			{
				m_Type = new Enum<RuleTypes>(Name);
				// Matched on the short type name, so the class's Name has to equal the
				// definition's Name exactly.
				m_ClassType = RuleEngine.GuardTypes.Find(_type => _type.Name == Name);
			}

			public void SetSkillType(Enum<SkillTypes> _skillType)
			{
				m_SkillType = _skillType;
			}

			public void SetStickyStats(IEnumerable<EStatType> _statTypes)
			{
				// Stores the stat types in the base field m_ExcludedProperties.
				m_ExcludedProperties = _statTypes;
			}

			protected void PostConstructor()
			{
			}
			#endregion Methods
		}

		public interface IRuleDefinition : Data.IDefinition, DataWithStats.IDefinitionWithStats, IReadonlyStatValueCollection
		{
			Enum<RuleTypes> Type { get; }

			Enum<SkillTypes> SkillType { get; }

			GameID EffectPackageGameID { get; }

			System.Type ClassType { get; }
		}
		#endregion Nested classes

		public RuleData()
		{
		}

		/// <summary>
		/// The definition of the rule type; one not met yet is taken from the game database, where the rule's name is its id.
		/// </summary>
		public IRuleDefinition GetDefinition(Enum<RuleTypes> _type)
		{
			// A linear scan in the order definitions were added; the first definition whose type
			// equals the asked one is returned.
			foreach (RuleDefinition definition in m_Definitions)
			{
				if (definition.Type.Equals(_type))
				{
					return definition;
				}
			}
			// The Invalid type and a missing game database both give null without touching the
			// database.
			RuleDefinition gameDBDefinition = _type.Equals(Enum<RuleTypes>.Invalid) || GameDB.Instance == null ? null : GameDB.Instance.GetDef<RuleDefinition>(new GameID(_type.ToString()));
			if (gameDBDefinition == null)
			{
				return null;
			}
			// Stored even when its name yields a different type, but returned only on a match.
			AddDefinition(gameDBDefinition);
			return gameDBDefinition.Type.Equals(_type) ? gameDBDefinition : null;
		}

		private void AddDefinition(RuleDefinition _definition)
		{
			// Has to run before storing, because GetDefinition compares Type, which
			// InitializePass1 sets from Name.
			_definition.InitializePass1();
			m_Definitions.Add(_definition);
		}
	}
}
