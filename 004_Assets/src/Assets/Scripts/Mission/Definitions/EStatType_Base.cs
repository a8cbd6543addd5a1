using static Assets.Scripts.Mission.Logic.Stats.StatTypes;

namespace Assets.Scripts.Mission.Definitions
{
    /// <summary>
    /// The base stat types as the character definitions name them; each is the <see cref="EStatType"/> it stands for.
    /// </summary>
    public enum EStatType_Base
    {
        Character_EntityPosCastOffset = (int)EStatType.Character_DetectionCastOffset,
        Character_DefaultProjectileSpawnOffset = (int)EStatType.Character_DefaultProjectileSpawnOffset,
        Character_Conflict_BaseHealth = (int)EStatType.Character_Conflict_BaseHealth,
        Character_Conflict_Health = (int)EStatType.Character_Conflict_Health,
    }
}
