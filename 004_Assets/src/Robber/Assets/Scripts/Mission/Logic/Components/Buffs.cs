using Assets.Scripts.Mission.Logic.Stats;
using Assets.Scripts.Mission.Logic.StateMachines;
using SharedBaseLib.Core;

namespace Assets.Scripts.Mission.Logic.Components
{
    public class Buffs : TurnUpdateableComponent
    {
        public delegate void BuffEventHandler(SolraDor.Messenger.BuffEvent _event);

        private readonly BuffsCollection m_Buffs;

        private event BuffEventHandler m_OnBuffEvent;

        public event BuffEventHandler OnBuffEvent
        {
            add
            {
            }
            remove { }
        }

        private BuffEventHandler m_buffEventHandler;

        public override void OnRegistered()
        {
        }

        public override void DoTurnUpdate(int _deltaTurns)
        {
        }

        public void AddBuff(IBuff _buff)
        {
            m_Buffs.AddBuff(_buff);
        }

        public bool RemoveBuff(IBuff _buff)
        {
            return m_Buffs.RemoveBuff(_buff);
        }

        public void RemoveBuffsOnEnterCombat()
        {
        }

        public void Clear()
        {
        }

        private void InvokeBuffEvent(IBuff _buff, bool _removed)
        {
        }
    }

    public static class BuffsCarrierExtensions
    {
        public static void TriggerCharacterConditionChange(
            this IBuffsCarrier _buffsCarrier)
        {
        }
    }
}
