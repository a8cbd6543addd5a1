using System;

namespace Assets.Scripts.Mission.Logic.Entities
{
    public static class EntityTypes
    {
        /// <summary>
        /// What an entity is, as flags: definitions combine the traits (NPC | Humanoid | CloseRange ...)
        /// </summary>
        [Flags]
        public enum EType
        {
            None = 0,
            NPC = 1 << 0,
            Humanoid = 1 << 1,
            CloseRange = 1 << 2,
            LongRange = 1 << 3,
            Immobile = 1 << 4,
            Thief = 1 << 5,
            NpcCharacter = NPC | Humanoid,
            EnemyCharacter = NpcCharacter | CloseRange | LongRange,
        }
    }
}
