using System.Collections.Generic;

namespace Assets.Scripts.Mission.Logic
{
    /// <summary>
    /// Orders entities by their id (the order of the entity manager's buckets).
    /// </summary>
    public class IdComparer : IComparer<IEntity>
    {
        public int Compare(IEntity _a, IEntity _b)
        {
            return _a.Id.CompareTo(_b.Id);
        }
    }
}
