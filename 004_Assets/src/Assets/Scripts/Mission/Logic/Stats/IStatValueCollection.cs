/*
 * Writable extension of the read-only stat collection: writable typed value and collection
 * accessors, plus Copy_, Set_ and Add methods and a per-stat write check. Argument order differs
 * by family: Copy_ takes the source first and the destination second, while Set_, AddFloat and
 * AddInt take the destination first. IsWritingAllowed can be consulted before a write.
 */
using Assets.Scripts.Mission.Logic.Combat;
using Assets.Scripts.Mission.Logic.RuleSystem;
using Assets.Scripts.Mission.UI.LogicInterface;
using Assets.Scripts.Mission.Utilities;
using StatTypes = Assets.Scripts.Mission.Logic.Stats.StatTypes;

namespace Assets.Scripts.Mission.Logic.Stats
{
	public interface IStatValueCollection : IReadonlyStatValueCollection
	{
		/// <summary>
		/// Returns IStatValueBase, whose ValueObject has a setter, unlike the read-only base.
		/// </summary>
		IStatValueBase GetStatValueBase(StatTypes.EStatType _statType);

		IStatValue<float> GetStatValue_float(StatTypes.EStatType _statType);

		IStatValue<int> GetStatValue_int(StatTypes.EStatType _statType);

		IStatValue<EntityId> GetStatValue_EntityId(StatTypes.EStatType _statType);

		IStatValue<bool> GetStatValue_bool(StatTypes.EStatType _statType);

		IStatValue<Enum<SkillTypes>> GetStatValue_ESkillType(StatTypes.EStatType _statType);

		IStatValue<EApplyDamageFlags> GetStatValue_EApplyDamageFlags(StatTypes.EStatType _statType);

		IStatValue<ETriggerCategoryFlags> GetStatValue_ETriggerCategoryFlags(StatTypes.EStatType _statType);

		IStatValue<EHidingSpotFlags> GetStatValue_EHidingSpotFlags(StatTypes.EStatType _statType);

		IStatValue<EDetectionRange> GetStatValue_EDetectionRange(StatTypes.EStatType _statType);

		IStatValue<AcierProtocol.EMapIconType> GetStatValue_EMapIconType(StatTypes.EStatType _statType);

		/// <summary>
		/// Writable collection accessors returning IStatCollectionValue&lt;T&gt;, whose Add,
		/// Remove, Clear and SetValue return the collection so calls can be chained.
		/// </summary>
		IStatCollectionValueBase GetStatCollectionValueBase(StatTypes.EStatType _statType);

		IStatCollectionValue<float> GetStatCollectionValue_float(StatTypes.EStatType _statType);

		IStatCollectionValue<int> GetStatCollectionValue_int(StatTypes.EStatType _statType);

		IStatCollectionValue<EntityId> GetStatCollectionValue_EntityId(StatTypes.EStatType _statType);

		IStatCollectionValue<bool> GetStatCollectionValue_bool(StatTypes.EStatType _statType);

		IStatCollectionValue<Enum<SkillTypes>> GetStatCollectionValue_ESkillType(StatTypes.EStatType _statType);

		IStatCollectionValue<ETriggerCategoryFlags> GetStatCollectionValue_ETriggerCategoryFlags(StatTypes.EStatType _statType);

		IStatCollectionValue<EHidingSpotFlags> GetStatCollectionValue_EHidingSpotFlags(StatTypes.EStatType _statType);

		IStatCollectionValue<EDetectionRange> GetStatCollectionValue_EDetectionRange(StatTypes.EStatType _statType);

		IStatCollectionValue<AcierProtocol.EMapIconType> GetStatCollectionValue_EMapIconType(StatTypes.EStatType _statType);

		/// <summary>
		/// Source first, destination second; for example Copy_int(A, B) reads A and writes B, and
		/// swapping the arguments writes A instead.
		/// </summary>
		void Copy_float(StatTypes.EStatType _src, StatTypes.EStatType _dst);

		void Copy_int(StatTypes.EStatType _src, StatTypes.EStatType _dst);

		void Copy_EntityId(StatTypes.EStatType _src, StatTypes.EStatType _dst);

		void Copy_bool(StatTypes.EStatType _src, StatTypes.EStatType _dst);

		void Copy_ESkillType(StatTypes.EStatType _src, StatTypes.EStatType _dst);

		void Copy_ETriggerCategoryFlags(StatTypes.EStatType _src, StatTypes.EStatType _dst);

		void Copy_EHidingSpotFlags(StatTypes.EStatType _src, StatTypes.EStatType _dst);

		void Copy_EDetectionRange(StatTypes.EStatType _src, StatTypes.EStatType _dst);

		void Copy_Vector3(StatTypes.EStatType _src, StatTypes.EStatType _dst);

		void Copy_EMapIconType(StatTypes.EStatType _src, StatTypes.EStatType _dst);

		/// <summary>
		/// Destination first, then the new value.
		/// </summary>
		void Set_float(StatTypes.EStatType _dst, float _value);

		void Set_int(StatTypes.EStatType _dst, int _value);

		void Set_EntityId(StatTypes.EStatType _dst, EntityId _value);

		void Set_bool(StatTypes.EStatType _dst, bool _value);

		/// <summary>
		/// Takes a plain string, while reads go through StringCapsule or Get_String.
		/// </summary>
		void Set_string(StatTypes.EStatType _dst, string _string);

		void Set_ESkillType(StatTypes.EStatType _dst, Enum<SkillTypes> _value);

		void Set_EApplyDamageFlags(StatTypes.EStatType _dst, EApplyDamageFlags _value);

		void Set_ETriggerCategoryFlags(StatTypes.EStatType _dst, ETriggerCategoryFlags _value);

		void Set_EHidingSpotFlags(StatTypes.EStatType _dst, EHidingSpotFlags _value);

		void Set_EDetectionRange(StatTypes.EStatType _dst, EDetectionRange _value);

		void Set_EMapIconType(StatTypes.EStatType _dst, AcierProtocol.EMapIconType _value);

		/// <summary>
		/// Destination first, then either a source stat or a literal amount; each overload returns
		/// the same type as the stat it works on.
		/// </summary>
		float AddFloat(StatTypes.EStatType _dst, StatTypes.EStatType _src);

		float AddFloat(StatTypes.EStatType _dst, float _value);

		int AddInt(StatTypes.EStatType _dst, StatTypes.EStatType _src);

		int AddInt(StatTypes.EStatType _dst, int _value);

		/// <summary>
		/// Per-stat write check on the collection, matching the IsWritingAllowed property each
		/// IStatValueBase exposes.
		/// </summary>
		bool IsWritingAllowed(StatTypes.EStatType _type);
	}
}
