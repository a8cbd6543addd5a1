/*
 * Holds an entity's stats and exposes them by stat type. Each typed Get, GetReadonly, GetStat,
 * Add, HasStat and IsWritingAllowed call passes its stat type straight to the single
 * StatValueCollection field and returns that collection's result, so this class stores no stat
 * values itself. Recomputation hangs on lifecycle and update hooks: registration runs a turn
 * recomputation, and activation schedules an explicit update. UpdateComputedStatsExplicit applies
 * explicit buffs and, while the dirty flag is set, recomputes frame and turn stats before clearing
 * the flag. The frame update is sealed here, while the turn update stays overridable.
 */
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
	/// <summary>
	/// Abstract base for the concrete stats classes. Because it derives from the turn-and-frame
	/// base, it carries both turn and frame scheduling state alongside the stat accessors.
	/// </summary>
	public abstract class EntityStats : TurnAndFrameUpdateableComponent, IEntityStats
	{
		/// <summary>
		/// The single store behind every accessor below. It is readonly, so the reference is fixed
		/// once construction ends.
		/// </summary>
		readonly StatValueCollection m_StatValueCollection = null;
		/// <summary>
		/// Starts true so that the first UpdateComputedStatsExplicit call recomputes frame and turn
		/// stats; that method clears the flag.
		/// </summary>
		bool m_ExplicitStatsAreDirty = true;

		/// <summary>
		/// Declared with new, as each stats class here does, so each class name reaches its own
		/// static array rather than an inherited one.
		/// </summary>
		new public static readonly IStatsHelper[] StatsHelpers = null;

		/// <summary>The stats helper that estimates an entity's turn speed: it names no range of its own.</summary>
		public class EstimatedTurnSpeedHelper : StatsHelper<EstimatedTurnSpeedHelper>
		{
		}

		/// <summary>
		/// Recomputes turn-based stats at registration, passing int.MaxValue as the turn delta,
		/// whereas the explicit path passes zero.
		/// </summary>
		public override void OnRegistered()
		{

			UpdateComputedStatsTurn(int.MaxValue);
		}

		/// <summary>
		/// Runs on activation; the explicit update is only scheduled here, not computed.
		/// </summary>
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

		/// <summary>
		/// Generic copy from one stat type to another, limited to value types by the struct
		/// constraint. The Copy_ methods below give one non-generic entry per value type.
		/// </summary>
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

		/// <summary>
		/// Generic write of a value-type stat, with the Set_ methods below as per-type variants.
		/// Set_string covers strings, which the struct constraint keeps out of Set&lt;T&gt;.
		/// </summary>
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

		/// <summary>
		/// Skill values travel wrapped in Utilities.Enum&lt;SkillTypes&gt;, the same wrapper the
		/// skill getters return.
		/// </summary>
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

		/// <summary>
		/// Read-only accessors: each forwards its stat type to the collection and returns the
		/// read-only value interface that comes back.
		/// </summary>
		public IReadonlyStatValueBase GetReadonlyStatValueBase(StatTypes.EStatType _statType)
		{
			return this.m_StatValueCollection.GetReadonlyStatValueBase(_statType);
		}

		public IReadonlyStatValue<float> GetReadonlyStatValue_float(StatTypes.EStatType _statType)
		{
			return this.m_StatValueCollection.GetReadonlyStatValue_float(_statType);
		}

		public IReadonlyStatValue<int> GetReadonlyStatValue_int(StatTypes.EStatType _statType)
		{
			return this.m_StatValueCollection.GetReadonlyStatValue_int(_statType);
		}

		public IReadonlyStatValue<EntityId> GetReadonlyStatValue_EntityId(StatTypes.EStatType _statType)
		{
			return this.m_StatValueCollection.GetReadonlyStatValue_EntityId(_statType);
		}

		public IReadonlyStatValue<bool> GetReadonlyStatValue_bool(StatTypes.EStatType _statType)
		{
			return this.m_StatValueCollection.GetReadonlyStatValue_bool(_statType);
		}

		/// <summary>
		/// Skill stats use the Enum&lt;SkillTypes&gt; wrapper, matching Set_ESkillType's parameter.
		/// </summary>
		public IReadonlyStatValue<Enum<SkillTypes>> GetReadonlyStatValue_ESkillType(StatTypes.EStatType _statType)
		{
			return this.m_StatValueCollection.GetReadonlyStatValue_ESkillType(_statType);
		}

		public IReadonlyStatValue<EApplyDamageFlags> GetReadonlyStatValue_EApplyDamageFlags(StatTypes.EStatType _statType)
		{
			return this.m_StatValueCollection.GetReadonlyStatValue_EApplyDamageFlags(_statType);
		}

		public IReadonlyStatValue<ETriggerCategoryFlags> GetReadonlyStatValue_ETriggerCategoryFlags(StatTypes.EStatType _statType)
		{
			return this.m_StatValueCollection.GetReadonlyStatValue_ETriggerCategoryFlags(_statType);
		}

		public IReadonlyStatValue<EHidingSpotFlags> GetReadonlyStatValue_EHidingSpotFlags(StatTypes.EStatType _statType)
		{
			return this.m_StatValueCollection.GetReadonlyStatValue_EHidingSpotFlags(_statType);
		}

		public IReadonlyStatValue<EDetectionRange> GetReadonlyStatValue_EDetectionRange(StatTypes.EStatType _statType)
		{
			return this.m_StatValueCollection.GetReadonlyStatValue_EDetectionRange(_statType);
		}

		public IReadonlyStatValue<AcierProtocol.EMapIconType> GetReadonlyStatValue_EMapIconType(StatTypes.EStatType _statType)
		{
			return this.m_StatValueCollection.GetReadonlyStatValue_EMapIconType(_statType);
		}

		/// <summary>
		/// Strings are read here as StringCapsule values, while Get_String below returns a plain
		/// string.
		/// </summary>
		public IReadonlyStatValue<StringCapsule> GetReadonlyStatValue_String(StatTypes.EStatType _statType)
		{
			return this.m_StatValueCollection.GetReadonlyStatValue_String(_statType);
		}

		/// <summary>
		/// The same one-line forwarding, returning the read-only stat collection-value interfaces.
		/// </summary>
		public IReadonlyStatCollectionValueBase GetReadonlyStatCollectionValueBase(StatTypes.EStatType _statType)
		{
			return this.m_StatValueCollection.GetReadonlyStatCollectionValueBase(_statType);
		}

		public IReadonlyStatCollectionValue<float> GetReadonlyStatCollectionValue_float(StatTypes.EStatType _statType)
		{
			return this.m_StatValueCollection.GetReadonlyStatCollectionValue_float(_statType);
		}

		public IReadonlyStatCollectionValue<int> GetReadonlyStatCollectionValue_int(StatTypes.EStatType _statType)
		{
			return this.m_StatValueCollection.GetReadonlyStatCollectionValue_int(_statType);
		}

		public IReadonlyStatCollectionValue<EntityId> GetReadonlyStatCollectionValue_EntityId(StatTypes.EStatType _statType)
		{
			return this.m_StatValueCollection.GetReadonlyStatCollectionValue_EntityId(_statType);
		}

		public IReadonlyStatCollectionValue<bool> GetReadonlyStatCollectionValue_bool(StatTypes.EStatType _statType)
		{
			return this.m_StatValueCollection.GetReadonlyStatCollectionValue_bool(_statType);
		}

		public IReadonlyStatCollectionValue<Enum<SkillTypes>> GetReadonlyStatCollectionValue_ESkillType(StatTypes.EStatType _statType)
		{
			return this.m_StatValueCollection.GetReadonlyStatCollectionValue_ESkillType(_statType);
		}

		public IReadonlyStatCollectionValue<ETriggerCategoryFlags> GetReadonlyStatCollectionValue_ETriggerCategoryFlags(StatTypes.EStatType _statType)
		{
			return this.m_StatValueCollection.GetReadonlyStatCollectionValue_ETriggerCategoryFlags(_statType);
		}

		public IReadonlyStatCollectionValue<EHidingSpotFlags> GetReadonlyStatCollectionValue_EHidingSpotFlags(StatTypes.EStatType _statType)
		{
			return this.m_StatValueCollection.GetReadonlyStatCollectionValue_EHidingSpotFlags(_statType);
		}

		public IReadonlyStatCollectionValue<EDetectionRange> GetReadonlyStatCollectionValue_EDetectionRange(StatTypes.EStatType _statType)
		{
			return this.m_StatValueCollection.GetReadonlyStatCollectionValue_EDetectionRange(_statType);
		}

		public IReadonlyStatCollectionValue<AcierProtocol.EMapIconType> GetReadonlyStatCollectionValue_EMapIconType(StatTypes.EStatType _statType)
		{
			return this.m_StatValueCollection.GetReadonlyStatCollectionValue_EMapIconType(_statType);
		}

		public IReadonlyStatCollectionValue<StringCapsule> GetReadonlyStatCollectionValue_String(StatTypes.EStatType _statType)
		{
			return this.m_StatValueCollection.GetReadonlyStatCollectionValue_String(_statType);
		}

		/// <summary>
		/// Plain getters return the value the collection gives for the stat type, not a value
		/// interface.
		/// </summary>
		public float Get_float(StatTypes.EStatType _src)
		{
			return this.m_StatValueCollection.Get_float(_src);
		}

		public int Get_int(StatTypes.EStatType _src)
		{
			return this.m_StatValueCollection.Get_int(_src);
		}

		public EntityId Get_EntityId(StatTypes.EStatType _src)
		{
			return this.m_StatValueCollection.Get_EntityId(_src);
		}

		public bool Get_bool(StatTypes.EStatType _src)
		{
			return this.m_StatValueCollection.Get_bool(_src);
		}

		public Enum<SkillTypes> Get_ESkillType(StatTypes.EStatType _src)
		{
			return this.m_StatValueCollection.Get_ESkillType(_src);
		}

		public EApplyDamageFlags Get_EApplyDamageFlags(StatTypes.EStatType _src)
		{
			return this.m_StatValueCollection.Get_EApplyDamageFlags(_src);
		}

		public ETriggerCategoryFlags Get_ETriggerCategoryFlags(StatTypes.EStatType _src)
		{
			return this.m_StatValueCollection.Get_ETriggerCategoryFlags(_src);
		}

		public EHidingSpotFlags Get_EHidingSpotFlags(StatTypes.EStatType _src)
		{
			return this.m_StatValueCollection.Get_EHidingSpotFlags(_src);
		}

		public EDetectionRange Get_EDetectionRange(StatTypes.EStatType _src)
		{
			return this.m_StatValueCollection.Get_EDetectionRange(_src);
		}

		public AcierProtocol.EMapIconType Get_EMapIconType(StatTypes.EStatType _src)
		{
			return this.m_StatValueCollection.Get_EMapIconType(_src);
		}

		public string Get_String(StatTypes.EStatType _src)
		{
			return this.m_StatValueCollection.Get_String(_src);
		}

		/// <summary>
		/// Asks the collection whether the stat type is present.
		/// </summary>
		public bool HasStat(StatTypes.EStatType _type)
		{
			return this.m_StatValueCollection.HasStat(_type);
		}

		/// <summary>
		/// Writable counterparts of the read-only accessors. They return IStatValue rather than
		/// IReadonlyStatValue and have no string variant.
		/// </summary>
		public IStatValueBase GetStatValueBase(StatTypes.EStatType _statType)
		{
			return this.m_StatValueCollection.GetStatValueBase(_statType);
		}

		public IStatValue<float> GetStatValue_float(StatTypes.EStatType _statType)
		{
			return this.m_StatValueCollection.GetStatValue_float(_statType);
		}

		public IStatValue<int> GetStatValue_int(StatTypes.EStatType _statType)
		{
			return this.m_StatValueCollection.GetStatValue_int(_statType);
		}

		public IStatValue<EntityId> GetStatValue_EntityId(StatTypes.EStatType _statType)
		{
			return this.m_StatValueCollection.GetStatValue_EntityId(_statType);
		}

		public IStatValue<bool> GetStatValue_bool(StatTypes.EStatType _statType)
		{
			return this.m_StatValueCollection.GetStatValue_bool(_statType);
		}

		public IStatValue<Enum<SkillTypes>> GetStatValue_ESkillType(StatTypes.EStatType _statType)
		{
			return this.m_StatValueCollection.GetStatValue_ESkillType(_statType);
		}

		public IStatValue<EApplyDamageFlags> GetStatValue_EApplyDamageFlags(StatTypes.EStatType _statType)
		{
			return this.m_StatValueCollection.GetStatValue_EApplyDamageFlags(_statType);
		}

		public IStatValue<ETriggerCategoryFlags> GetStatValue_ETriggerCategoryFlags(StatTypes.EStatType _statType)
		{
			return this.m_StatValueCollection.GetStatValue_ETriggerCategoryFlags(_statType);
		}

		public IStatValue<EHidingSpotFlags> GetStatValue_EHidingSpotFlags(StatTypes.EStatType _statType)
		{
			return this.m_StatValueCollection.GetStatValue_EHidingSpotFlags(_statType);
		}

		public IStatValue<EDetectionRange> GetStatValue_EDetectionRange(StatTypes.EStatType _statType)
		{
			return this.m_StatValueCollection.GetStatValue_EDetectionRange(_statType);
		}

		public IStatValue<AcierProtocol.EMapIconType> GetStatValue_EMapIconType(StatTypes.EStatType _statType)
		{
			return this.m_StatValueCollection.GetStatValue_EMapIconType(_statType);
		}

		/// <summary>
		/// Writable stat collection values, forwarded the same way.
		/// </summary>
		public IStatCollectionValueBase GetStatCollectionValueBase(StatTypes.EStatType _statType)
		{
			return this.m_StatValueCollection.GetStatCollectionValueBase(_statType);
		}

		public IStatCollectionValue<float> GetStatCollectionValue_float(StatTypes.EStatType _statType)
		{
			return this.m_StatValueCollection.GetStatCollectionValue_float(_statType);
		}

		public IStatCollectionValue<int> GetStatCollectionValue_int(StatTypes.EStatType _statType)
		{
			return this.m_StatValueCollection.GetStatCollectionValue_int(_statType);
		}

		public IStatCollectionValue<EntityId> GetStatCollectionValue_EntityId(StatTypes.EStatType _statType)
		{
			return this.m_StatValueCollection.GetStatCollectionValue_EntityId(_statType);
		}

		public IStatCollectionValue<bool> GetStatCollectionValue_bool(StatTypes.EStatType _statType)
		{
			return this.m_StatValueCollection.GetStatCollectionValue_bool(_statType);
		}

		public IStatCollectionValue<Enum<SkillTypes>> GetStatCollectionValue_ESkillType(StatTypes.EStatType _statType)
		{
			return this.m_StatValueCollection.GetStatCollectionValue_ESkillType(_statType);
		}

		public IStatCollectionValue<ETriggerCategoryFlags> GetStatCollectionValue_ETriggerCategoryFlags(StatTypes.EStatType _statType)
		{
			return this.m_StatValueCollection.GetStatCollectionValue_ETriggerCategoryFlags(_statType);
		}

		public IStatCollectionValue<EHidingSpotFlags> GetStatCollectionValue_EHidingSpotFlags(StatTypes.EStatType _statType)
		{
			return this.m_StatValueCollection.GetStatCollectionValue_EHidingSpotFlags(_statType);
		}

		public IStatCollectionValue<EDetectionRange> GetStatCollectionValue_EDetectionRange(StatTypes.EStatType _statType)
		{
			return this.m_StatValueCollection.GetStatCollectionValue_EDetectionRange(_statType);
		}

		public IStatCollectionValue<AcierProtocol.EMapIconType> GetStatCollectionValue_EMapIconType(StatTypes.EStatType _statType)
		{
			return this.m_StatValueCollection.GetStatCollectionValue_EMapIconType(_statType);
		}

		/// <summary>
		/// This overload passes a source stat type and the next one a literal float. Both hand _dst
		/// to the collection and return its float result.
		/// </summary>
		public float AddFloat(StatTypes.EStatType _dst, StatTypes.EStatType _src)
		{
			return this.m_StatValueCollection.AddFloat(_dst, _src);
		}

		public float AddFloat(StatTypes.EStatType _dst, float _value)
		{
			return this.m_StatValueCollection.AddFloat(_dst, _value);
		}

		/// <summary>
		/// Integer versions of the same two overloads, returning the collection's int result.
		/// </summary>
		public int AddInt(StatTypes.EStatType _dst, StatTypes.EStatType _src)
		{
			return this.m_StatValueCollection.AddInt(_dst, _src);
		}

		public int AddInt(StatTypes.EStatType _dst, int _value)
		{
			return this.m_StatValueCollection.AddInt(_dst, _value);
		}

		/// <summary>
		/// Forwards the writability check for a stat type to the collection.
		/// </summary>
		public bool IsWritingAllowed(StatTypes.EStatType _type)
		{
			return this.m_StatValueCollection.IsWritingAllowed(_type);
		}

		/// <summary>
		/// Called from OnActivate.
		/// </summary>
		public void ScheduleExplicitStatsUpdate()
		{
		}

		/// <summary>
		/// Public read and private write. UpdateComputedStatsExplicit bypasses this setter and
		/// writes the field directly.
		/// </summary>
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

		/// <summary>
		/// Sealed, so classes derived from EntityStats cannot replace the frame update;
		/// DoTurnUpdate below stays virtual.
		/// </summary>
		public sealed override void DoFrameUpdate(float _timeDelta)
		{
		}

		public override void DoTurnUpdate(int _deltaTurns)
		{
		}

		/// <summary>
		/// Applies buffs of the Explicit update type on every call. The frame and turn
		/// recomputation runs only while the dirty flag is set.
		/// </summary>
		public void UpdateComputedStatsExplicit()
		{

			// Runs before the dirty check, so a clean object still gets its explicit buffs
			// applied.
			ApplyBuffs(StatTypes.EStatUpdateType.Explicit);

			if (m_ExplicitStatsAreDirty == true)
			{
				// Zero deltas recompute without advancing time: the frame recomputation runs first
				// with 0 seconds, then the turn recomputation with 0 turns.
				UpdateComputedStatsFrame(0);
				UpdateComputedStatsTurn(0);
				// Cleared only after both recomputations. A fresh object recomputes on its first
				// call, and a second call right after only applies buffs.
				m_ExplicitStatsAreDirty = false;
			}
		}

		/// <summary>
		/// Frame-time recomputation; the explicit path calls it with 0.
		/// </summary>
		void UpdateComputedStatsFrame(float _timeDelta)
		{
		}

		/// <summary>
		/// Turn recomputation; OnRegistered passes int.MaxValue and the explicit path passes 0.
		/// </summary>
		void UpdateComputedStatsTurn(int _deltaTurns)
		{
		}

		/// <summary>
		/// Applies buffs for the given update type; the explicit path passes
		/// EStatUpdateType.Explicit.
		/// </summary>
		void ApplyBuffs(StatTypes.EStatUpdateType _updateType)
		{
		}
	}
}
