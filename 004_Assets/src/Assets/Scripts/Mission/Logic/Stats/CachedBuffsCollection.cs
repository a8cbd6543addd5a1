/*
 * Overrides the add, remove-at and clear hooks of the buff collection with empty bodies. As a
 * result AddBuff, RemoveBuff and Clear leave the underlying list untouched and raise no events.
 */
using SharedBaseLib.Core;

namespace Assets.Scripts.Mission.Logic.Stats
{
    public class CachedBuffsCollection : BuffsCollection
    {
        public CachedBuffsCollection(BuffEventHandler _buffEventHandler) : base(_buffEventHandler)
        {
        }

        private readonly BBDictionary<StatTypes.EStatType, BBList<IBuff>> m_BuffCache;

        protected override void AddBuffInternal(IBuff _buff)
        {
        }

        protected override void RemoveBuffAtInternal(int _idx)
        {
        }

        public override void Clear()
        {
        }
    }
}
