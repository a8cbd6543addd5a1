/*
 * Keeps an entity's buffs in a list and exposes a read-only view of it. Every add and removal
 * raises the handler, passing the buff and whether it was removed. Adding only marks the list for
 * sorting, and the sort happens in DoTurnUpdate after expired and stopped buffs have been dropped.
 * All changes pass through two virtual hooks, AddBuffInternal and RemoveBuffAtInternal, so a
 * subclass that overrides them controls storage and events for every public method.
 */
using SharedBaseLib.Core;
using System.Collections.ObjectModel;

namespace Assets.Scripts.Mission.Logic.Stats
{
    public class BuffsCollection
    {
        public delegate void BuffEventHandler(IBuff _buff, bool _removed);

        private readonly BBList<IBuff> m_Buffs;
        /// <summary>
        /// A wrapper over m_Buffs itself, so it reflects adds and removals immediately.
        /// </summary>
        private readonly ReadOnlyCollection<IBuff> m_BuffAccess;
        private readonly BuffEventHandler m_BuffEventHandler;
        /// <summary>
        /// Set by each add and cleared by the sort in DoTurnUpdate. Removals keep the existing
        /// order, so they do not set it.
        /// </summary>
        private bool m_DirtySorting;

        private static readonly BBList<IBuff> s_BuffList = null;

        public BuffsCollection(BuffEventHandler _buffEventHandler)
        {
            m_Buffs = new BBList<IBuff>();
            m_BuffAccess = new ReadOnlyCollection<IBuff>(m_Buffs);
            m_BuffEventHandler = _buffEventHandler;
        }

        /// <summary>
        /// Takes off the buffs that stopped running and the finite ones whose duration is over; keeps the others by priority.
        /// </summary>
        public void DoTurnUpdate(int _deltaTurns)
        {
            // The check uses only the current turn, whatever _deltaTurns holds. Example: a finite
            // buff started on turn 10 with duration 3 is removed once the current turn is 13 or
            // later.
            int turn = LogicMain.CurrentTurn;
            // Runs backwards so that removing an entry does not skip the one after it.
            for (int i = m_Buffs.Count - 1; i >= 0; --i)
            {
                IBuff buff = m_Buffs[i];
                bool expired = buff.DurationType == EBuffDurationType.Finite && turn >= buff.StartTurn + buff.TurnDuration;
                if (!buff.IsRunning || expired)
                {
                    RemoveBuffAtInternal(i);
                }
            }
            // Sorts at most once per turn update, and only if a buff was added since the last
            // sort. Until then, added buffs sit in insertion order.
            if (m_DirtySorting)
            {
                m_Buffs.Sort();
                m_DirtySorting = false;
            }
        }

        /// <summary>
        /// The body is empty, so entering combat removes no buffs here.
        /// </summary>
        public void RemoveBuffsOnEnterCombat()
        {
        }

        public void AddBuff(IBuff _buff)
        {
            AddBuffInternal(_buff);
        }

        public bool RemoveBuff(IBuff _buff)
        {
            // Finds the first equal entry, so for a buff added twice one call removes one copy. An
            // absent buff returns false and raises no event.
            int idx = m_Buffs.IndexOf(_buff);
            if (idx < 0)
            {
                return false;
            }
            RemoveBuffAtInternal(idx);
            return true;
        }

        public virtual void Clear()
        {
            // Removes every buff, infinite ones included, and raises one removal event per buff.
            ClearInternal(false);
        }

        protected virtual void AddBuffInternal(IBuff _buff)
        {
            m_Buffs.Add(_buff);
            m_DirtySorting = true;
            // The event fires after the list has changed, so a handler already sees the new buff
            // in the collection.
            InvokeBuffEvent(_buff, false);
        }

        protected virtual void RemoveBuffAtInternal(int _idx)
        {
            IBuff buff = m_Buffs[_idx];
            m_Buffs.RemoveAt(_idx);
            // Likewise, the handler runs after the buff has left the list.
            InvokeBuffEvent(buff, true);
        }

        protected void ClearInternal(bool _keepInfiniteBuffs)
        {
            for (int i = m_Buffs.Count - 1; i >= 0; --i)
            {
                // With _keepInfiniteBuffs set, every buff whose duration type is not Infinite is
                // removed and infinite ones stay. Without it, everything is removed.
                if (!_keepInfiniteBuffs || m_Buffs[i].DurationType != EBuffDurationType.Infinite)
                {
                    RemoveBuffAtInternal(i);
                }
            }
        }

        private void InvokeBuffEvent(IBuff _buff, bool _removed)
        {
            // A null handler is allowed, and changes are then simply not reported.
            if (m_BuffEventHandler != null)
            {
                m_BuffEventHandler(_buff, _removed);
            }
        }
    }
}
