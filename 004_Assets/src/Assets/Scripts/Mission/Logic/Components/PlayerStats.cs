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

        public static readonly IStatsHelper[] StatsHelpers =
        {
            new EntityStats.EstimatedTurnSpeedHelper(),
        };

        #endregion

        #region Events

        public void AddSuperBuff(IBuff _buff, int _definitionId = -1)
        {
        }

        #endregion

        public override void DoTurnUpdate(int _deltaTurns)
        {
            base.DoTurnUpdate(_deltaTurns);
        }
    }
}
