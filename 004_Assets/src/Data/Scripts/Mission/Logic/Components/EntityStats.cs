using static Assets.Scripts.Mission.Definitions.CharacterData;
using AcierProtocol;
using Assets.Scripts.Mission.Logic.Combat;
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Logic.RuleSystem;
using Assets.Scripts.Mission.Logic.Stats;
using Assets.Scripts.Mission.UI.LogicInterface;
using Assets.Scripts.Mission.Utilities;
using UnityEngine;

namespace Assets.Scripts.Mission.Logic.Components
{
	public abstract class EntityStats : TurnAndFrameUpdateableComponent, IEntityStats
	{
		readonly StatValueCollection m_StatValueCollection = null;
		bool m_ExplicitStatsAreDirty = true;

		new public static readonly IStatsHelper[] StatsHelpers = null;

		public override void OnRegistered()
		{

			UpdateComputedStatsTurn(int.MaxValue);
		}

		public override void OnActivate()
		{
		
			// trigger an explicit update after loading
			ScheduleExplicitStatsUpdate();
		}

		public void AddListener(StatValueCollection.StatValueChangedEventHandler _listener)
		{
		}

		public void RemoveListener(StatValueCollection.StatValueChangedEventHandler _listener)
		{
		}

		public void Copy<T>(StatTypes.EStatType _src, StatTypes.EStatType _dst)
					 where T : struct
		{
		}

		public void Copy_float(StatTypes.EStatType _src, StatTypes.EStatType _dst)
		{
		}

		public void Copy_int(StatTypes.EStatType _src, StatTypes.EStatType _dst)
		{
		}

		public void Copy_EntityId(StatTypes.EStatType _src, StatTypes.EStatType _dst)
		{
		}

		public void Copy_bool(StatTypes.EStatType _src, StatTypes.EStatType _dst)
		{
		}

		public void Copy_ESkillType(StatTypes.EStatType _src, StatTypes.EStatType _dst)
		{
		}

		public void Copy_ETriggerCategoryFlags(StatTypes.EStatType _src, StatTypes.EStatType _dst)
		{
		}
		public void Copy_EHidingSpotFlags(StatTypes.EStatType _src, StatTypes.EStatType _dst)
		{
		}

		public void Copy_EDetectionRange(StatTypes.EStatType _src, StatTypes.EStatType _dst)
		{
		}

		public void Copy_Vector3(StatTypes.EStatType _src, StatTypes.EStatType _dst)
		{
		}

		public void Copy_EMapIconType(StatTypes.EStatType _src, StatTypes.EStatType _dst)
		{
		}

		public void Set<T>(StatTypes.EStatType _dst, T _value) where T : struct
		{
		}

		public void Set_float(StatTypes.EStatType _dst, float _value)
		{
		}

		public void Set_int(StatTypes.EStatType _dst, int _value)
		{
		}

		public void Set_EntityId(StatTypes.EStatType _dst, EntityId _value)
		{
		}

		public void Set_bool(StatTypes.EStatType _dst, bool _value)
		{
		}

		public void Set_string(StatTypes.EStatType _dst, string _value)
		{
		}

		public void Set_ESkillType(StatTypes.EStatType _dst, Utilities.Enum<SkillTypes> _value)
		{
		}

		public void Set_EApplyDamageFlags(StatTypes.EStatType _dst, EApplyDamageFlags _value)
		{
		}

		public void Set_ETriggerCategoryFlags(StatTypes.EStatType _dst, ETriggerCategoryFlags _value)
		{
		}

		public void Set_EHidingSpotFlags(StatTypes.EStatType _dst, EHidingSpotFlags _value)
		{
		}

		public void Set_EDetectionRange(StatTypes.EStatType _dst, EDetectionRange _value)
		{
		}

		public void Set_Vector3(StatTypes.EStatType _dst, Vector3 _value)
		{
		}

		public void Set_EMapIconType(StatTypes.EStatType _dst, AcierProtocol.EMapIconType _value)
		{
		}

		public void ScheduleExplicitStatsUpdate()
		{
		}

		public bool ExplicitStatsAreDirty
		{
			private set
			{
				m_ExplicitStatsAreDirty = value;
			}
			get
			{
				return m_ExplicitStatsAreDirty;
			}
		}

		public sealed override void DoFrameUpdate(float _timeDelta)
		{
		}

		public override void DoTurnUpdate(int _deltaTurns)
		{
		}

		public void UpdateComputedStatsExplicit()
		{

			ApplyBuffs(StatTypes.EStatUpdateType.UpdateOnExplicit);

			if (m_ExplicitStatsAreDirty == true)
			{
				UpdateComputedStatsFrame(0);
				UpdateComputedStatsTurn(0);
				m_ExplicitStatsAreDirty = false;
			}
		}

		void UpdateComputedStatsFrame(float _timeDelta)
		{
		}

		void UpdateComputedStatsTurn(int _deltaTurns)
		{
		}

		void ApplyBuffs(StatTypes.EStatUpdateType _updateType)
		{
		}
	}
}
