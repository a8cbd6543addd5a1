using static Assets.Scripts.Mission.Logic.Stats.StatTypes;
using Assets.Scripts.Mission.Logic.Stats;
using Assets.Scripts.UI.Localization;
using SharedBaseLib;
using System;

namespace Assets.Scripts.UI.Types
{
    public partial class UIRule : IFormattable
    {
        private readonly float m_value;
        private readonly EStatType m_statType;
        private readonly EStatUnit m_statUnit;
        private readonly IReadonlyStatValueCollection m_stats;

        protected UIRule(float _value, EStatType _statType, EStatUnit _statUnit, IReadonlyStatValueCollection _stats)
        {     
        }

        public UIRule(IReadonlyStatValueBase _statValue, IReadonlyStatValueCollection _stats)
            : this(_statValue.Value, _statValue.StatType, _statValue.StatUnit, _stats )
        {
        }

        public UIRule(float _value, EStatType _statType, EStatUnit _statUnit)
            : this(_value, _statType, _statUnit, null)
        {
        }

        public UIRule(IReadonlyStatValueBase _statValue, IReadonlyStatValueCollection _stats, int _hirelingLevel)
            : this(_statValue.Value, _statValue.StatType, _statValue.StatUnit, _stats)
        {
        }
    }
}
