/*
 * Loads every patrol definition from the game database when the singleton is built and indexes
 * them by game id and by name. A lookup that misses the indexes tries the database again and
 * stores what it finds. A patrol definition adds its patrol type, formation, maximum count,
 * extent, random deviation and interaction reason to the entity data, serializes them after the
 * base in that order, and names Patrol as the class to instantiate.
 */
using System;
using Assets.Scripts.Mission.AI.Formations;
using Assets.Scripts.Mission.Logic;
using Assets.Scripts.Mission.Logic.Stats;
using AssetBundleData;
using Database;
using SharedBaseLib.Core;
using SharedBaseLib.Serialization;
using SolraDor.Utils;

using PatrolType = AcierProtocol.EPatrolType;
using static Assets.Scripts.Mission.Logic.Entities.EntityTypes;
using Assets.Scripts.Mission.Logic.Components;

namespace Assets.Scripts.Mission.Definitions
{
	public class PatrolData : Singleton<PatrolData>
	{
		/// <summary>
		/// A snapshot taken in the constructor. Definitions found later by GetDefinition or
		/// GetDefinitionByName go into the dictionaries, not this array.
		/// </summary>
		private readonly PatrolDefinition[] m_Definitions;
		private readonly BBDictionary<GameID, PatrolDefinition> m_DefinitionsByGameID = new BBDictionary<GameID, PatrolDefinition>();
		private readonly BBDictionary<string, PatrolDefinition> m_DefinitionsByName = new BBDictionary<string, PatrolDefinition>();

		#region Nested classes
		[Database("PatrolDefinition")]
		public class PatrolDefinition : EntityData.EntityDefinition, IPatrolDefinition
		{
			public override Type InstanceType
			{
				get { return typeof(Patrol); }
			}

			public override EType EntityType
			{
				// Patrols report no entity-type flags.
				get { return EType.None; }
			}

			/// <summary>
			/// Starts at -1 cast to the patrol type enum until serialization assigns a value.
			/// </summary>
			private PatrolType m_type = (PatrolType)(-1);

			public PatrolType Type
			{
				get { return m_type; }
			}
			private EFormationType m_formationType = EFormationType.Invalid;

			public EFormationType FormationType
			{
				get { return m_formationType; }
			}
			private int m_maxCount;

			public int MaxCount
			{
				get { return m_maxCount; }
			}
			private float m_maxExtend;

			public float MaxExtend
			{
				get { return m_maxExtend; }
			}
			private float m_maxRandomDeviation;

			public float MaxRandomDeviation
			{
				get { return m_maxRandomDeviation; }
			}
			private EInteractionReason m_interactionReason = EInteractionReason.Invalid;

			public EInteractionReason InteractionReason
			{
				get { return m_interactionReason; }
			}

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

		/// <summary>
		/// Takes the patrol definitions of the game database.
		/// </summary>
		public PatrolData()
		{
			// Without a game database instance the singleton starts empty, and lookups return null
			// for as long as the instance stays absent.
			m_Definitions = GameDB.Instance != null ? GameDB.Instance.GetDefs<PatrolDefinition>().ToArray() : new PatrolDefinition[0];
			foreach (PatrolDefinition definition in m_Definitions)
			{
				AddDefinition(definition);
			}
		}

		/// <summary>
		/// The patrol definition of the game id: the one added already, else the game database's; null when there is none.
		/// </summary>
		public IPatrolDefinition GetDefinition(GameID _gameID)
		{
			PatrolDefinition definition;
			if (m_DefinitionsByGameID.TryGetValue(_gameID, out definition))
			{
				return definition;
			}
			// Reached only on a cache miss. A database hit is cached, so the next call for this id
			// skips the database.
			definition = GameDB.Instance != null ? GameDB.Instance.GetDef<PatrolDefinition>(_gameID) : null;
			if (definition != null)
			{
				AddDefinition(definition);
			}
			return definition;
		}

		/// <summary>
		/// The patrol definition of the name (a mission's patrol node is named after it): the one added already, else
		/// the game database's; null when there is none.
		/// </summary>
		public IPatrolDefinition GetDefinitionByName(string _name)
		{
			// Null is answered before any dictionary lookup.
			if (_name == null)
			{
				return null;
			}
			PatrolDefinition definition;
			if (m_DefinitionsByName.TryGetValue(_name, out definition))
			{
				return definition;
			}
			// Scans all database patrol definitions for a name equal to _name; string == compares
			// ordinally and is case-sensitive.
			definition = GameDB.Instance != null ? GameDB.Instance.GetDefs<PatrolDefinition>().Find(_definition => _definition.Name == _name) : null;
			if (definition != null)
			{
				AddDefinition(definition);
			}
			return definition;
		}

		private void AddDefinition(PatrolDefinition _definition)
		{
			// Assigns by key rather than with Add. A definition with a null or empty name is
			// stored under its game id only and is left out of the name index.
			m_DefinitionsByGameID[_definition.GameID] = _definition;
			if (!string.IsNullOrEmpty(_definition.Name))
			{
				m_DefinitionsByName[_definition.Name] = _definition;
			}
		}
	}
}
