using Assets.Scripts.Mission.AI.Formations;
using Assets.Scripts.Mission.Logic;
using Assets.Scripts.Mission.Logic.Stats;
using AssetBundleData;
using Database;
using SharedBaseLib.Core;
using SharedBaseLib.Serialization;
using SolraDor.Utils;

using PatrolType = AcierProtocol.EPatrolType;

namespace Assets.Scripts.Mission.Definitions
{
	public class PatrolData : Singleton<PatrolData>
	{
		private readonly PatrolDefinition[] m_Definitions;

		#region Nested classes
		[Database("PatrolDefinition")]
		public class PatrolDefinition : EntityData.EntityDefinition, IPatrolDefinition
		{
			private PatrolType m_type = PatrolType.Invalid;
			private EFormationType m_formationType = EFormationType.Invalid;
			private int m_maxCount;
			private float m_maxExtend;
			private float m_maxRandomDeviation;
			private EInteractionReason m_interactionReason = EInteractionReason.Nothing;

			#region Serialization
			public override void Serialize(DataSerializerBase _s)
			{
				base.Serialize(_s);

				m_DataSerializer.Serialize(_s, ref m_type);
				m_DataSerializer.Serialize(_s, ref m_formationType);
				m_DataSerializer.Serialize(_s, ref m_maxCount);
				m_DataSerializer.Serialize(_s, ref m_maxExtend);
				m_DataSerializer.Serialize(_s, ref m_maxRandomDeviation);
				m_DataSerializer.Serialize(_s, ref m_interactionReason);
			}
			#endregion Serialization
		}

		public interface IPatrolDefinition : Data.IDefinition, DataWithStats.IDefinitionWithStats, EntityData.IEntityDefinition, IReadonlyStatValueCollection
		{
			PatrolType Type { get; }
			EFormationType FormationType { get; }
			float MaxExtend { get; }
			float MaxRandomDeviation { get; }
			int MaxCount { get; }
			EInteractionReason InteractionReason { get; }
		}
		#endregion Nested classes

		public PatrolData()
		{
		}

		private void AddDefinition(PatrolDefinition _definition)
		{
		}
	}
}
