using System;

namespace SharedDataLib.Mission
{
    /// <summary>
    /// The description of the animus level (the level between missions).
    /// </summary>
    [Serializable]
    public class AnimusLevelDesc : MissionDesc
    {
    }
}
