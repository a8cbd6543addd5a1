using System;

namespace Assets.Scripts.Mission.Logic
{
    /// <summary>
    /// The ordering of the NPCs a skill's area affects: nearest first
    /// </summary>
    public static partial class SkillAreaHelper
    {
        public partial class AffectedNpc
        {
            public int CompareTo(AffectedNpc _other)
            {
                return _other == null ? -1 : Distance.CompareTo(_other.Distance);
            }
        }
    }
}
