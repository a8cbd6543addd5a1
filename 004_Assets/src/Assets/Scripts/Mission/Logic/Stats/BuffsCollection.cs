using SharedBaseLib.Core;
using System.Collections.ObjectModel;

namespace Assets.Scripts.Mission.Logic.Stats
{
    public class BuffsCollection
    {
        public delegate void BuffEventHandler(IBuff _buff, bool _removed);

        private readonly BBList<IBuff> m_Buffs;
        private readonly ReadOnlyCollection<IBuff> m_BuffAccess;
        private readonly BuffEventHandler m_BuffEventHandler;
        private bool m_DirtySorting;

        private static readonly BBList<IBuff> s_BuffList = null;

        public BuffsCollection(BuffEventHandler _buffEventHandler)
        {
        }

        public void DoTurnUpdate(int _deltaTurns)
        {
        }

        public void RemoveBuffsOnEnterCombat()
        {
        }

        public void AddBuff(IBuff _buff)
        {
            AddBuffInternal(_buff);
        }

        public bool RemoveBuff(IBuff _buff)
        {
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
        }

        protected virtual void AddBuffInternal(IBuff _buff)
        {
        }

        protected virtual void RemoveBuffAtInternal(int _idx)
        {
        }

        protected void ClearInternal(bool _keepInfiniteBuffs)
        {
        }

        private void InvokeBuffEvent(IBuff _buff, bool _removed)
        {
        }
    }
}
