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
			public override void InitializePass1()
			{
			}

			public void SetSkillType(Enum<SkillTypes> _skillType)
			{
				m_SkillType = _skillType;
			}

			public void SetStickyStats(IEnumerable<EStatType> _statTypes)
			{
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

		public IRuleDefinition GetDefinition(Enum<RuleTypes> _type)
		{
			foreach (RuleDefinition definition in m_Definitions)
			{
				if (definition.Type.Equals(_type))
				{
					return definition;
				}
			}
			return null;
		}

		private void AddDefinition(RuleDefinition _definition)
		{
		}
	}
}
