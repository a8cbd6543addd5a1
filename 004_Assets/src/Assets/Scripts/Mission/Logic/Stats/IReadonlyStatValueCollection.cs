/*
 * Read-only access to a stat collection keyed by StatTypes.EStatType at three levels: untyped base
 * values, typed single and collection values per supported value type, and direct Get_ reads
 * returning plain values. The typed methods are spelled out per type instead of one generic
 * method, so adding a stat value type means adding matching methods here and in every implementer.
 */
using System;
using Assets.Scripts.Mission.Logic.Combat;
using Assets.Scripts.Mission.Logic.RuleSystem;
using Assets.Scripts.Mission.UI.LogicInterface;
using Assets.Scripts.Mission.Utilities;
using StatTypes = Assets.Scripts.Mission.Logic.Stats.StatTypes;

namespace Assets.Scripts.Mission.Logic.Stats
{
	public interface IReadonlyStatValueCollection
	{
		/// <summary>
		/// Untyped accessor; the typed variants below return IReadonlyStatValue&lt;T&gt; for a
		/// fixed T.
		/// </summary>
		IReadonlyStatValueBase GetReadonlyStatValueBase(StatTypes.EStatType _statType);

		IReadonlyStatValue<float> GetReadonlyStatValue_float(StatTypes.EStatType _statType);

		IReadonlyStatValue<int> GetReadonlyStatValue_int(StatTypes.EStatType _statType);

		IReadonlyStatValue<EntityId> GetReadonlyStatValue_EntityId(StatTypes.EStatType _statType);

		IReadonlyStatValue<bool> GetReadonlyStatValue_bool(StatTypes.EStatType _statType);

		IReadonlyStatValue<Enum<SkillTypes>> GetReadonlyStatValue_ESkillType(StatTypes.EStatType _statType);

		IReadonlyStatValue<EApplyDamageFlags> GetReadonlyStatValue_EApplyDamageFlags(StatTypes.EStatType _statType);

		IReadonlyStatValue<ETriggerCategoryFlags> GetReadonlyStatValue_ETriggerCategoryFlags(StatTypes.EStatType _statType);

		IReadonlyStatValue<EHidingSpotFlags> GetReadonlyStatValue_EHidingSpotFlags(StatTypes.EStatType _statType);

		IReadonlyStatValue<EDetectionRange> GetReadonlyStatValue_EDetectionRange(StatTypes.EStatType _statType);

		IReadonlyStatValue<AcierProtocol.EMapIconType> GetReadonlyStatValue_EMapIconType(StatTypes.EStatType _statType);

		/// <summary>
		/// String values come wrapped in StringCapsule here, while Get_String below returns a plain
		/// string.
		/// </summary>
		IReadonlyStatValue<StringCapsule> GetReadonlyStatValue_String(StatTypes.EStatType _statType);

		/// <summary>
		/// Collection-stat accessors, parallel to the single-value ones and returning
		/// IReadonlyStatCollectionValue&lt;T&gt;.
		/// </summary>
		IReadonlyStatCollectionValueBase GetReadonlyStatCollectionValueBase(StatTypes.EStatType _statType);

		IReadonlyStatCollectionValue<float> GetReadonlyStatCollectionValue_float(StatTypes.EStatType _statType);

		IReadonlyStatCollectionValue<int> GetReadonlyStatCollectionValue_int(StatTypes.EStatType _statType);

		IReadonlyStatCollectionValue<EntityId> GetReadonlyStatCollectionValue_EntityId(StatTypes.EStatType _statType);

		IReadonlyStatCollectionValue<bool> GetReadonlyStatCollectionValue_bool(StatTypes.EStatType _statType);

		IReadonlyStatCollectionValue<Enum<SkillTypes>> GetReadonlyStatCollectionValue_ESkillType(StatTypes.EStatType _statType);

		IReadonlyStatCollectionValue<ETriggerCategoryFlags> GetReadonlyStatCollectionValue_ETriggerCategoryFlags(StatTypes.EStatType _statType);

		IReadonlyStatCollectionValue<EHidingSpotFlags> GetReadonlyStatCollectionValue_EHidingSpotFlags(StatTypes.EStatType _statType);

		IReadonlyStatCollectionValue<EDetectionRange> GetReadonlyStatCollectionValue_EDetectionRange(StatTypes.EStatType _statType);

		IReadonlyStatCollectionValue<AcierProtocol.EMapIconType> GetReadonlyStatCollectionValue_EMapIconType(StatTypes.EStatType _statType);

		IReadonlyStatCollectionValue<StringCapsule> GetReadonlyStatCollectionValue_String(StatTypes.EStatType _statType);

		/// <summary>
		/// Direct reads return the value itself rather than a value object; the parameter is named
		/// _src, matching the source argument of the copy methods.
		/// </summary>
		float Get_float(StatTypes.EStatType _src);

		int Get_int(StatTypes.EStatType _src);

		EntityId Get_EntityId(StatTypes.EStatType _src);

		bool Get_bool(StatTypes.EStatType _src);

		Enum<SkillTypes> Get_ESkillType(StatTypes.EStatType _src);

		EApplyDamageFlags Get_EApplyDamageFlags(StatTypes.EStatType _src);

		ETriggerCategoryFlags Get_ETriggerCategoryFlags(StatTypes.EStatType _src);

		EHidingSpotFlags Get_EHidingSpotFlags(StatTypes.EStatType _src);

		EDetectionRange Get_EDetectionRange(StatTypes.EStatType _src);

		AcierProtocol.EMapIconType Get_EMapIconType(StatTypes.EStatType _src);

		string Get_String(StatTypes.EStatType _src);

		/// <summary>
		/// Lets callers test for a stat before a Get_ read.
		/// </summary>
		bool HasStat(StatTypes.EStatType _type);
	}
}
