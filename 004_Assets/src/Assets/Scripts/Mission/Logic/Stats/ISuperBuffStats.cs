/*
 * Contract for stats that carry super buffs. Typed GetBuffed methods for int, float, bool and
 * EHidingSpotFlags each read a stat type from a given read-only collection. Buffs are added,
 * removed or deactivated per definition id.
 */
using Assets.Scripts.Mission.Logic.Components;

namespace Assets.Scripts.Mission.Logic.Stats
{
    public interface ISuperBuffStats : IInstanceCarrier, IInstanceStatValueCollection, IEntityStats, IReadonlyStatValueCollection, IStatValueCollection
    {
        /// <summary>
        /// Every method here defaults _definitionId to -1 when the caller leaves it out, so calls
        /// with and without an id share one signature.
        /// </summary>
        int GetBuffed_int(StatTypes.EStatType _statType, IReadonlyStatValueCollection _statValueCollection, int _definitionId = -1);

        float GetBuffed_float(StatTypes.EStatType _statType, IReadonlyStatValueCollection _statValueCollection, int _definitionId = -1);

        bool GetBuffed_bool(StatTypes.EStatType _statType, IReadonlyStatValueCollection _statValueCollection, int _definitionId = -1);

        EHidingSpotFlags GetBuffed_EHidingSpotFlags(StatTypes.EStatType _statType, IReadonlyStatValueCollection _statValueCollection, int _definitionId = -1);

        void AddSuperBuff(IBuff _buff, int _definitionId = -1);

        bool RemoveSuperBuff(IBuff _buff, int _definitionId = -1);

        /// <summary>
        /// Removes the super buff of the given type that the rule definition added.
        /// </summary>
        void DeactivateBuff(int _definitionId, Assets.Scripts.Mission.UI.LogicInterface.EBuffType _buffType);
    }
}
