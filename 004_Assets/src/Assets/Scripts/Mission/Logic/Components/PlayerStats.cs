/*
 * Stats of player characters that add a per-entity set of super buffs on top of CharacterStats.
 * Buffs are added, removed and deactivated through the SuperBuffs instance. The GetBuffed_*
 * methods read a raw value from a stat collection and pass it through those buffs for this entity.
 */
using Assets.Scripts.Mission.Logic.Stats;
using Assets.Scripts.Mission.UI.LogicInterface;
using Assets.Scripts.Mission.Utilities;

namespace Assets.Scripts.Mission.Logic.Components
{
    /// <summary>
    ///     Stats of characters who are playable by the player
    /// </summary>
    public class PlayerStats : CharacterStats, ICharacterConflictStatsCarrier, ICharacterConspiciuousStats, ICharacterConditionStats, ISuperBuffStats
    {
        #region Members

        private readonly SuperBuffs m_SuperBuffs;

        /// <summary>
        /// Shared by every PlayerStats; it holds one helper, for the estimated turn speed.
        /// </summary>
        public static readonly IStatsHelper[] StatsHelpers =
        {
            new EntityStats.EstimatedTurnSpeedHelper(),
        };

        #endregion

        public PlayerStats()
        {
            m_SuperBuffs = new SuperBuffs();
        }

        #region Events

        /// <summary>
        /// A definition id of -1 is the default when the caller gives none; the id is handed to
        /// SuperBuffs unchanged.
        /// </summary>
        public void AddSuperBuff(IBuff _buff, int _definitionId = -1)
        {
            m_SuperBuffs.Add(_buff, _definitionId);
        }

        public bool RemoveSuperBuff(IBuff _buff, int _definitionId = -1)
        {
            return m_SuperBuffs.Remove(_buff, _definitionId);
        }

        public void DeactivateBuff(int _definitionId, EBuffType _buffType)
        {
            m_SuperBuffs.Deactivate(_definitionId, _buffType);
        }

        #endregion

        #region Super buffs

        public int GetBuffed_int(StatTypes.EStatType _statType, IReadonlyStatValueCollection _statValueCollection, int _definitionId = -1)
        {
            // A stat missing from the collection reads as 0 and is still passed through the super
            // buffs rather than skipped.
            int value = _statValueCollection.HasStat(_statType) ? _statValueCollection.Get_int(_statType) : 0;
            return m_SuperBuffs.GetBuffed(Entity, _statType, value, _definitionId);
        }

        public float GetBuffed_float(StatTypes.EStatType _statType, IReadonlyStatValueCollection _statValueCollection, int _definitionId = -1)
        {
            float value = _statValueCollection.HasStat(_statType) ? _statValueCollection.Get_float(_statType) : 0f;
            return m_SuperBuffs.GetBuffed(Entity, _statType, value, _definitionId);
        }

        public bool GetBuffed_bool(StatTypes.EStatType _statType, IReadonlyStatValueCollection _statValueCollection, int _definitionId = -1)
        {
            // The && means Get_bool is only called when the stat exists; a missing stat reads as
            // false.
            bool value = _statValueCollection.HasStat(_statType) && _statValueCollection.Get_bool(_statType);
            return m_SuperBuffs.GetBuffed(Entity, _statType, value, _definitionId);
        }

        public EHidingSpotFlags GetBuffed_EHidingSpotFlags(StatTypes.EStatType _statType, IReadonlyStatValueCollection _statValueCollection, int _definitionId = -1)
        {
            // A missing flags stat reads as default(EHidingSpotFlags), the enum value 0.
            EHidingSpotFlags value = _statValueCollection.HasStat(_statType) ? _statValueCollection.Get_EHidingSpotFlags(_statType) : default(EHidingSpotFlags);
            return m_SuperBuffs.GetBuffed(Entity, _statType, value, _definitionId);
        }

        #endregion

        public override void DoTurnUpdate(int _deltaTurns)
        {
            base.DoTurnUpdate(_deltaTurns);
        }
    }
}
