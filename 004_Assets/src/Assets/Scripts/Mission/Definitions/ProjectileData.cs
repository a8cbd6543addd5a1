/*
 * Defines projectile definitions: a projectile kind from EProjectileType and an effect game id,
 * serialized after the base entity data, with Projectile as the class to instantiate and no
 * entity-type flags.
 */
using System;
using Assets.Scripts.Mission.Logic.Stats;
using AssetBundleData;
using Database;
using SharedBaseLib.Core;
using SharedBaseLib.Serialization;
using SolraDor.Utils;
using static Assets.Scripts.Mission.Logic.Entities.EntityTypes;
using Assets.Scripts.Mission.Logic.Entities;

namespace Assets.Scripts.Mission.Definitions
{
	public class ProjectileData : Singleton<ProjectileData>
	{
		private readonly ProjectileDefinition[] m_Definitions;

		#region Nested classes
		/// <summary>
		/// Invalid is 0 and Count comes last, so Count's value, 8, is one more than BowArrow's 7
		/// and equals the number of members before it.
		/// </summary>
		public enum EProjectileType
		{
			Invalid,

			SilentDagger,
			SplinterBomb,
			SmokeBomb,
			StickyBomb,
			JackInTheBox,
			FanOfKnivesKnive,
			BowArrow,

			Count
		};

		[Database("ProjectileDefinition")]
		public class ProjectileDefinition : EntityData.EntityDefinition, IProjectileDefinition
		{
			public override Type InstanceType
			{
				get { return typeof(Projectile); }
			}

			public override EType EntityType
			{
				get { return EType.None; }
			}

			#region Fields
			/// <summary>
			/// Invalid until serialization or the setter gives a kind.
			/// </summary>
			private EProjectileType m_type = EProjectileType.Invalid;
			private GameID m_effectGameID;
			#endregion Fields

			#region Serialization
			public override void Serialize(DataSerializerBase _s)
			{
				base.Serialize(_s);

				// The type goes before the effect id, both after the base data.
				m_DataSerializer.Serialize(_s, ref m_type);
				m_DataSerializer.Serialize(_s, ref m_effectGameID);
			}
			#endregion Serialization

			#region Properties
			public EProjectileType Type
			{
				get { return m_type; }
				set { m_type = value; }
			}

			public GameID EffectGameID
			{
				get { return m_effectGameID; }
				set { m_effectGameID = value; }
			}
			#endregion Properties
		}

		public interface IProjectileDefinition : Data.IDefinition, DataWithStats.IDefinitionWithStats, EntityData.IEntityDefinition, IReadonlyStatValueCollection
		{
			EProjectileType Type { get; }
			GameID EffectGameID { get; }
		}
		#endregion Nested classes

		public ProjectileData()
		{
		}

		private void AddDefinition(ProjectileDefinition _definition)
		{
		}
	}
}
