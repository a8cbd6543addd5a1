/*
 * Turn-updated component that owns one buff collection and forwards add, remove, clear and turn
 * updates to it. The collection is built with InvokeBuffEvent as its callback, so each change it
 * reports becomes a BuffEvent raised through OnBuffEvent with the owning entity's id.
 */
using Assets.Scripts.Mission.Logic.Stats;
using Assets.Scripts.Mission.Logic.StateMachines;
using SharedBaseLib.Core;

namespace Assets.Scripts.Mission.Logic.Components
{
    public class Buffs : TurnUpdateableComponent
    {
        public delegate void BuffEventHandler(SolraDor.Messenger.BuffEvent _event);

        private readonly BuffsCollection m_Buffs;

        /// <summary>
        /// Backing event for OnBuffEvent, whose add and remove forward here, so all subscribers
        /// share one invocation list.
        /// </summary>
        private event BuffEventHandler m_OnBuffEvent;

        public event BuffEventHandler OnBuffEvent
        {
            add
            {
                m_OnBuffEvent += value;
            }
            remove { m_OnBuffEvent -= value; }
        }

        private BuffEventHandler m_buffEventHandler;

        /// <summary>
        /// The buffs on the entity.
        /// </summary>
        public Buffs(IEntity _entity)
            : base(_entity)
        {
            // Passes the method bound to this instance, so changes the collection reports are
            // raised as events for this component's entity.
            m_Buffs = new BuffsCollection(InvokeBuffEvent);
        }

        public override void OnRegistered()
        {
            base.OnRegistered();
        }

        /// <summary>
        /// The buffs that ran out are taken off.
        /// </summary>
        public override void DoTurnUpdate(int _deltaTurns)
        {
            m_Buffs.DoTurnUpdate(_deltaTurns);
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
            m_Buffs.Clear();
        }

        /// <summary>
        /// Tells the listeners that the buff was put on the entity or taken off.
        /// </summary>
        private void InvokeBuffEvent(IBuff _buff, bool _removed)
        {
            if (m_OnBuffEvent != null)
            {
                // With no entity, the id is EntityId.InvalidId; for example, taking a buff off an
                // entity whose Id is 7 raises a BuffEvent carrying that buff, 7 and true.
                m_OnBuffEvent(new SolraDor.Messenger.BuffEvent(_buff, Entity != null ? Entity.Id : EntityId.InvalidId, _removed));
            }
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
