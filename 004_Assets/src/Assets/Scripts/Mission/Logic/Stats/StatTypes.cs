/*
 * Central registry of stats: EStatType numbers every stat, and that number indexes every per-stat
 * table here. The enum is split into blocks bracketed by __Start_<Category>_<Group> and
 * __End_<Category>_<Group> markers. s_statTypeProperties holds each stat's category, unit, update
 * type and flags; InitStatValueTemplate writes those rows and the GetCategory and GetUnit
 * extension methods read them. s_statValueTemplates holds one prototype value per stat, which
 * StatValueCollection clones the first time a collection touches that stat. StatsHelper turns the
 * marker names into StatsRange bounds, so marker names and entry order are part of how stats get
 * stored.
 */
using System.Collections.ObjectModel;
using Assets.Scripts.Mission.Logic.Combat;
using SharedBaseLib.Core;
using SharedBaseLib.Serialization;
using UnityEngine;
using AcierProtocol;

namespace Assets.Scripts.Mission.Logic.Stats
{
	public static class StatTypes
	{
		/// <summary>
		/// Wraps s_statTypeValues on the first read and returns that same wrapper afterwards, so
		/// callers can enumerate the stat types but cannot change the list; the private setter
		/// ignores assignments.
		/// </summary>
		public static ReadOnlyCollection<StatTypes.EStatType> StatTypeValues
		{
			get
			{
				if (StatTypes.s_statTypeValuesReadOnly == null)
				{
					StatTypes.s_statTypeValuesReadOnly = new ReadOnlyCollection<StatTypes.EStatType>(StatTypes.s_statTypeValues);
				}
				return StatTypes.s_statTypeValuesReadOnly;
			}
			private set
			{
			}
		}

		/// <summary>
		/// Lazily built read-only view of the template array, indexed by (int)EStatType.
		/// StatValueCollection.GetStatValue clones an entry the first time a collection touches
		/// that stat, so a template's value becomes the starting value of every new slot for it.
		/// </summary>
		public static ReadOnlyCollection<IStatValueBase> StatValueTemplates
		{
			get
			{
				if (StatTypes.s_statValueTemplatesReadOnly == null)
				{
					StatTypes.s_statValueTemplatesReadOnly = new ReadOnlyCollection<IStatValueBase>(StatTypes.s_statValueTemplates);
				}
				return StatTypes.s_statValueTemplatesReadOnly;
			}
			private set
			{
			}
		}

		/// <summary>
		/// The shorter overloads chain down to the six-argument form, passing false for
		/// ForcedExport and then for FireEventOnChange.
		/// </summary>
		private static void InitStatValueTemplate(IStatValueBase _value, StatTypes.EStatUnit _unit, StatTypes.EStatCategory _category, StatTypes.EStatUpdateType _updateType)
		{
			StatTypes.InitStatValueTemplate(_value, _unit, _category, _updateType, false);
		}

		private static void InitStatValueTemplate(IStatValueBase _value, StatTypes.EStatUnit _unit, StatTypes.EStatCategory _category, StatTypes.EStatUpdateType _updateType, bool _forcedExport)
		{
			StatTypes.InitStatValueTemplate(_value, _unit, _category, _updateType, _forcedExport, false);
		}

		/// <summary>
		/// Only the property table is written: the value supplies just its StatType as the row
		/// index, so a template for Player_Level (179) fills row 179. The row is a struct stored in
		/// an array, so each field assignment changes the stored element in place; with a List of
		/// structs these assignments would not compile.
		/// </summary>
		private static void InitStatValueTemplate(IStatValueBase _value, StatTypes.EStatUnit _unit, StatTypes.EStatCategory _category, StatTypes.EStatUpdateType _updateType, bool _forcedExport, bool _fireEventOnChange)
		{
			StatTypes.s_statTypeProperties[(int)_value.StatType].Category = _category;
			StatTypes.s_statTypeProperties[(int)_value.StatType].UpdateType = _updateType;
			StatTypes.s_statTypeProperties[(int)_value.StatType].FireEventOnChange = _fireEventOnChange;
			StatTypes.s_statTypeProperties[(int)_value.StatType].ForcedExport = _forcedExport;
			StatTypes.s_statTypeProperties[(int)_value.StatType].Unit = _unit;
		}

		/// <summary>
		/// Looks up the category by enum number. Invalid (-1) is not a valid array index and throws
		/// IndexOutOfRangeException. StatValueBase.Category, StatValueCollection.IsWritingAllowed
		/// and StatValueCollection.Serialize all depend on this result.
		/// </summary>
		public static StatTypes.EStatCategory GetCategory(this StatTypes.EStatType _statType)
		{
			return StatTypes.s_statTypeProperties[(int)_statType].Category;
		}

		/// <summary>
		/// Same row lookup as GetCategory; this value is what StatValueBase.Unit reports.
		/// </summary>
		public static StatTypes.EStatUnit GetUnit(this StatTypes.EStatType _statType)
		{
			return StatTypes.s_statTypeProperties[(int)_statType].Unit;
		}

		/// <summary>
		/// Backing list for StatTypeValues.
		/// </summary>
		private static readonly BBList<StatTypes.EStatType> s_statTypeValues;

		/// <summary>
		/// One row per EStatType number; any number passed to GetCategory or GetUnit must be a
		/// valid index here.
		/// </summary>
		private static readonly StatTypes.StaticStatProperties[] s_statTypeProperties;

		/// <summary>
		/// Prototype value per stat, indexed like s_statTypeProperties and exposed only through
		/// StatValueTemplates.
		/// </summary>
		private static readonly IStatValueBase[] s_statValueTemplates;

		/// <summary>
		/// Cached wrapper, created on the first StatTypeValues read and reused afterwards.
		/// </summary>
		private static ReadOnlyCollection<StatTypes.EStatType> s_statTypeValuesReadOnly;

		private static ReadOnlyCollection<IStatValueBase> s_statValueTemplatesReadOnly;

		/// <summary>
		/// StatsHelper parses the marker names, and a collection stores each stat at its number
		/// minus its Range start. Renaming a marker or reordering entries therefore changes which
		/// stats a helper owns and where they are stored.
		/// </summary>
		public enum EStatType
		{
			/// <summary>
			/// Not a stat; as an index it lies outside every table.
			/// </summary>
			Invalid = -1,
			/// <summary>
			/// Value 0, which is also what an empty StatsRange holds for both Start and End.
			/// </summary>
			__Start_Immutable_Rule,
			Rule_SkillDuration,
			Rule_SkillCooldownDuration,
			Rule_SkillCooldownRelativeDurationReduction,
			Rule_AttractionRange,
			Rule_Damage,
			Rule_NotExposedDamageMultiplier,
			Rule_ThrowRange,
			Rule_ThrowAngle,
			Rule_ThrowTargets,
			Rule_SilencedDuration,
			Rule_StunDuration,
			Rule_ShreddedDuration,
			Rule_ShreddedFactor,
			Rule_KnockdownDuration,
			Rule_KnockdownChance,
			Rule_ApproachMaxDistance,
			Rule_ApproachMinDistance,
			Rule_ApproachStartDistance,
			Rule_ApproachMinHeight,
			Rule_ApproachStartHeight,
			Rule_EffectRadius,
			Rule_BleedDuration,
			Rule_BleedInterval,
			Rule_BleedAmount,
			Rule_DurationFactor,
			Rule_GreedyDuration,
			Rule_GreedyAttractionRadius,
			Rule_JackBoxStartDelay,
			Rule_SweetMusicDuration,
			Rule_SweetMusicHidingSpots,
			Rule_GlitchHidingSpots,
			Rule_ProjectileSpeed,
			Rule_ProjectileDelay,
			Rule_PiercingStrikeCount,
			Rule_PiercingStrikeDamage,
			Rule_PiercingSurpriseArmourFactor,
			Rule_IncognitoBonus,
			Rule_IncognitoBonusDuration,
			Rule_IncognitoFactor,
			Rule_PrecisionBonus,
			Rule_EvasionBonus,
			Rule_StrengthBonus,
			Rule_CriticalEyeDuration,
			Rule_CriticalChanceBonus,
			Rule_DodgeChanceBonus,
			Rule_ChanceFactor,
			Rule_CriticalMultiplierBonus,
			Rule_CriticalMultiplierFactor,
			Rule_CriticalDamageBonus,
			Rule_ArmourRatingBonus,
			Rule_ArmourRatingBonusDuration,
			Rule_ArmourRatingFactor,
			Rule_KillTokenChance,
			Rule_FrightenedDuration,
			Rule_FrightenedEnemyCount,
			Rule_FrightenedAttackDelayFactor,
			Rule_FrightenedFearsomeFactor,
			Rule_RetrieveHealthChance,
			Rule_RetrieveHealthAmount,
			Rule_MaxHealthFactor,
			Rule_BlindedDuration,
			Rule_NotorietyIncreaseDelay,
			Rule_NotorietyDecrease,
			Rule_FxGuid,
			Rule_HirelingLevelFactor_1,
			Rule_HirelingLevelFactor_2,
			Rule_HirelingLevelFactor_3,
			Rule_HirelingLevelFactor_4,
			Rule_HirelingLevelFactor_1_Links,
			Rule_HirelingLevelFactor_2_Links,
			Rule_HirelingLevelFactor_3_Links,
			Rule_HirelingLevelFactor_4_Links,
			Rule_ParameterFactor,
			Rule_FearsomeFactor,
			Rule_FearsomeFactorBonus,
			Rule_FearsomeFactorFactor,
			Rule_WeaponDamageBonus,
			Rule_WeaponDamageDeflectBonus,
			Rule_WeaponDamageFactor,
			Rule_ArmorPiercingFlatBonus,
			Rule_ArmourDamageReductionBonus,
			Rule_ConfusedDuration,
			Rule_FeintBonus,
			__End_Immutable_Rule,
			__Start_Immutable_Game,
			Game_NotoritiesContinuous,
			Game_MaxWaitAfterStareDuration,
			Game_MaxPushDelay,
			Game_MaxNotorietyDecreaseDelay,
			Game_CrowdFleeDistance,
			Game_CrowdFleeDefaultExtensionTime,
			Game_CrowdFleeAfterStrikingAssasinationExtensionTime,
			Game_CrowdFleeFromBombExplosionMinTime,
			Game_EnemyFleeFromCombatDistance,
			Game_EnemyFleeFromCombatDuration,
			Game_EnemyFleeFromCombatViralDistance,
			Game_EnemyFleeFromCombatViralDuration,
			Game_EnemyWalkFromCombatDuration,
			Game_BowArrowSpeed,
			Game_NpcFleeFromCaptureMinTime,
			Game_EnemyChaseSpeedFactor,
			Game_EnemySearchSweepAngle,
			__End_Immutable_Game,
			__Start_Immutable_Patrol,
			Patrol_FormationType,
			Patrol_MaxCount,
			Patrol_MaxExtend,
			Patrol_MaxRandomDeviation,
			Patrol_InteractionReason,
			Patrol_FixedLeaderSlot,
			__End_Immutable_Patrol,
			__Start_Immutable_MapGenerator,
			MapGenerator_Age,
			MapGenerator_MapWeight,
			MapGenerator_UnlockLevel,
			__End_Immutable_MapGenerator,
			__Start_Immutable_Character,
			Character_Rules,
			Character_Skills,
			Character_DetectionCastOffset,
			Character_DefaultProjectileSpawnOffset,
			Character_DisplayNameLocaKeys,
			__End_Immutable_Character,
			__Start_Immutable_CharacterConspicuous,
			Character_Conspicuous_RegisterCooldown,
			__End_Immutable_CharacterConspicuous,
			/// <summary>
			/// From here on, each block start is pinned to one past the previous block's End
			/// (CharacterConflict 127..151, Npc 152..159). Adding an entry to a block pushes its
			/// End onto the next pinned Start, and the two names then share one value.
			/// </summary>
			__Start_Immutable_CharacterConflict = 127,
			Character_Conflict_BaseHealth,
			Character_Conflict_BaseStrength,
			Character_Conflict_BasePrecision,
			Character_Conflict_BaseEvasion,
			Character_Conflict_BaseWeaponDamage,
			Character_Conflict_BaseWeaponDeflect,
			Character_Conflict_BaseArmourRating,
			Character_Conflict_BaseCriticalMultiplier,
			Character_Conflict_BaseCourage,
			Character_Conflict_BaseSchedulerPriorityInitial,
			Character_Conflict_BaseSchedulerPriorityMultiplier,
			Character_Conflict_BaseSchedulerCooldown,
			Character_Conflict_BaseAttackWarningDuration,
			Character_Conflict_BaseRangedWeaponDamage,
			Character_Conflict_BaseRangedChargingDuration,
			Character_Conflict_BaseRangedChargingResetDuration,
			Character_Conflict_StrengthDamageOverride,
			Character_Conflict_StrengthDamageReductionOverride,
			Character_Conflict_ArmourDamageReductionOverride,
			Character_Conflict_DodgeChanceOverride,
			Character_Conflict_CriticalChanceOverride,
			Character_Conflict_ArmourPiercingFlatOverride,
			Character_Conflict_FeintOverride,
			__End_Immutable_CharacterConflict,
			__Start_Immutable_Npc = 152,
			Npc_BehaviorTreePath,
			Npc_CombatBehaviorTreePath,
			Npc_InteractionType,
			Npc_InteractionIcon,
			Npc_IgnoreCoins,
			Npc_CanDoParcour,
			__End_Immutable_Npc,
			__Start_Immutable_Enemy = 160,
			Enemy_ThreatLevel,
			Enemy_HidingSpotInspectionDistance,
			Enemy_HidingSpotInspectionMask,
			__End_Immutable_Enemy,
			__Start_Immutable_CharacterDetection = 165,
			CharacterDetection_DetectionDistances,
			CharacterDetection_DetectionAngles,
			CharacterDetection_CloseRangeFactorStrikingAssassination,
			CharacterDetection_CloseRangeFactorStealthAssassination,
			CharacterDetection_CloseRangeFactorCombat,
			CharacterDetection_CloseRangeAngleOverwriteStalking,
			CharacterDetection_NotoritiesContinuous,
			CharacterDetection_NotoritiesInteractions,
			CharacterDetection_StayAlarmedMinTime,
			CharacterDetection_MomentOfChaosTime,
			__End_Immutable_CharacterDetection,
			/// <summary>
			/// With a helper named for Player, StatsHelper yields Immutable 177..185, Mutable
			/// 220..224 and Computed 302..320. Only the numbers strictly between each pair belong
			/// to that helper.
			/// </summary>
			__Start_Immutable_Player = 177,
			Player_BaseIncognito,
			Player_Level,
			Player_StalkingZoneEnterDurationSecBase,
			Player_StalkingZoneEnterDurationSecOffset,
			Player_KillTokenRequiredForKill,
			Player_BaseFearsomeFactor,
			Player_Invincible,
			__End_Immutable_Player,
			__Start_Mutable_Game = 186,
			Game_RecentlyKilledEnemyTurn,
			Game_RecentlyKilledEnemyCount,
			Game_MaxDetectionRange,
			__End_Mutable_Game,
			__Start_Mutable_Entity = 191,
			Entity_MapIconType,
			Entity_DisplayNameFallback,
			Entity_DisplayNameLocaKey,
			__End_Mutable_Entity,
			__Start_Mutable_Character = 196,
			Character_BirthTurn,
			Character_DeathTurn,
			__End_Mutable_Character,
			__Start_Mutable_Npc = 200,
			Npc_PatrolId,
			Npc_AnimatorNpcId,
			Npc_DidSeeBombExplosion,
			Npc_FleeSpeed,
			Npc_FleeSourcePosition,
			__End_Mutable_Npc,
			__Start_Mutable_MissionCharacter = 207,
			MissionCharacter_FleeOnTransgression,
			MissionCharacter_FleePosition,
			MissionCharacter_MaxNotoriety,
			MissionCharacter_CurrentNotoriety,
			__End_Mutable_MissionCharacter,
			__Start_Mutable_Interaction = 213,
			Interaction_Triggered,
			Interaction_IsRelevant,
			__End_Mutable_Interaction,
			__Start_Mutable_CharacterConspicuous = 217,
			Character_Conspicuous_Notoriety,
			__End_Mutable_CharacterConspicuous,
			__Start_Mutable_Player = 220,
			Player_KillTokenCount,
			Player_KillTokenDecayClock,
			Player_ProtectedFromDeath,
			__End_Mutable_Player,
			__Start_Mutable_CharacterConflict = 225,
			Character_Conflict_Health,
			Character_Conflict_AboutToDie,
			Character_Conflict_CurrentSourceCharacter,
			Character_Conflict_CurrentTargetCharacter,
			Character_Conflict_CurrentDamageFlags,
			__End_Mutable_CharacterConflict,
			__Start_Mutable_Enemy = 232,
			Enemy_KillType,
			Enemy_IsDisguised,
			__End_Mutable_Enemy,
			__Start_Mutable_Projectile = 236,
			Projectile_FlightType,
			Projectile_SourcePosition,
			Projectile_TargetId,
			Projectile_TargetDodges,
			Projectile_Speed,
			Projectile_Delay,
			__End_Mutable_Projectile,
			/// <summary>
			/// No number lies strictly between 244 and 245, so this block contains no stats.
			/// </summary>
			__Start_Mutable_StaticObject = 244,
			__End_Mutable_StaticObject,
			__Start_Computed_Character = 246,
			__End_Computed_Character,
			__Start_Computed_CharacterConflict = 248,
			Character_Conflict_ActualMaxHealth,
			Character_Conflict_ActualStrength,
			Character_Conflict_ActualPrecision,
			Character_Conflict_ActualEvasion,
			Character_Conflict_ActualArmourRating,
			Character_Conflict_ActualWeaponDamage,
			Character_Conflict_ActualWeaponDeflect,
			Character_Conflict_ActualCriticalMultiplier,
			Character_Conflict_ActualCourage,
			Character_Conflict_DamageOverTime,
			Character_Conflict_PiercingStrikeCount,
			Character_Conflict_PiercingSurpriseArmourFactor,
			Character_Conflict_PrecisionBonusShredded,
			Character_Conflict_ArmourDamageReduction,
			Character_Conflict_ArmourPiercingFlat,
			Character_Conflict_ArmourPiercingFactor,
			Character_Conflict_Feint,
			Character_Conflict_AttackChance,
			Character_Conflict_DodgeChance,
			Character_Conflict_CriticalChance,
			Character_Conflict_CriticalDamageBonus,
			Character_Conflict_ActualRangedlWeaponDamage,
			__End_Computed_CharacterConflict,
			__Start_Computed_CharacterCondition = 272,
			Character_Condition_IsStunned,
			Character_Condition_IsSmokeBombed,
			Character_Condition_IsKnockdowned,
			Character_Condition_IsSeduced,
			Character_Condition_IsGreedy,
			Character_Condition_IsJackBoxed,
			Character_Condition_IsStickyBombPaniced,
			Character_Condition_IsThreateningEscortee,
			Character_Condition_IsConfused,
			Character_Condition_IsLuredBySweetMusic,
			Character_Condition_IsFleeing,
			__End_Computed_CharacterCondition,
			__Start_Computed_CharacterDetection = 285,
			Character_Detection_Range,
			Character_Detection_Distance,
			Character_Detection_DeltaAngle,
			Character_Detection_DeltaY,
			Character_Detection_NormalRangeEnterTurn,
			Character_Detection_CloseRangeEnterTurn,
			__End_Computed_CharacterDetection,
			__Start_Computed_CharacterConspicuous = 293,
			Character_Conspicuous_NotorietyIncreaseDelay,
			Character_Conspicuous_ContinuousRegisterCooldown,
			__End_Computed_CharacterConspicuous,
			__Start_Computed_Enemy = 297,
			Enemy_Silenced,
			Enemy_AttackDelayFactor,
			Enemy_FearsomeFactor,
			__End_Computed_Enemy,
			__Start_Computed_Player = 302,
			Player_AwareEnemies,
			Player_ChasingEnemies,
			Player_IsInRestrictedArea,
			Player_ClosestEnemyInNormalCondition,
			Player_ClosestEnemyDistance,
			Player_ClosestEnemyDistanceSqr,
			Player_EagleVision,
			Player_Disguise,
			Player_StealthModifier,
			Player_EnemyWaitAfterStareDuration,
			Player_EnemyPushDelay,
			Player_NotorietyDecreaseDelay,
			Player_ActualIncognito,
			Player_EnemyEscapeKillTokenChance,
			Player_GlitchHidingSpots,
			Player_IsHiding,
			Player_ActualFearsomeFactor,
			__End_Computed_Player,
			__Start_Computed_Game = 321,
			__End_Computed_Game,
			/// <summary>
			/// Attachment_ItemGameID (323) and Visibility (324) come after the last marker pair, so
			/// no range built from markers contains them.
			/// </summary>
			Attachment_ItemGameID,
			Visibility,
			/// <summary>
			/// Number of enum positions (325), one past Visibility.
			/// </summary>
			Count
		}

		/// <summary>
		/// Per-stat metadata row. Its enum fields default to Invalid and its flags to false until
		/// InitStatValueTemplate writes the row.
		/// </summary>
		private struct StaticStatProperties
		{
			public StatTypes.EStatCategory Category;

			public StatTypes.EStatUpdateType UpdateType;

			public bool FireEventOnChange;

			public bool ForcedExport;

			public StatTypes.EStatUnit Unit;
		}

		/// <summary>
		/// StatValueCollection.IsWritingAllowed uses the category to gate writes, and Serialize
		/// never writes Immutable or Computed stats.
		/// </summary>
		public enum EStatCategory
		{
			Invalid,
			Immutable,
			Mutable,
			Computed
		}

		public enum EStatUnit
		{
			Invalid,
			Meters,
			Seconds,
			Degree,
			Health,
			Turns,
			Chance,
			Factor,
			MetersPerSecond
		}

		public enum EStatUpdateType
		{
			Invalid,
			Turnwise,
			Framewise,
			Explicit
		}

		/// <summary>
		/// A pair of markers bounding a block of EStatType. Membership tests
		/// (StatsHelperBase.Contains) exclude both ends, while StatValueCollection sizes its
		/// storage as End - Start and indexes from Start. The parameterless constructor leaves both
		/// fields at 0, which is an empty range.
		/// </summary>
		public class StatsRange
		{
			public StatsRange()
			{
			}

			public StatsRange(StatTypes.EStatType _start, StatTypes.EStatType _end)
			{
				this.Start = _start;
				this.End = _end;
			}

			public readonly StatTypes.EStatType Start;

			public readonly StatTypes.EStatType End;
		}
	}
}
