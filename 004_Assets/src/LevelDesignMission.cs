using UnityEngine;

/// <summary>
/// The level design data of the loaded mission.
/// </summary>
public static class LevelDesignMission
{
    /// <summary> The collider bounding the playable area of the mission. </summary>
    public static Collider MissionBounded { set; get; }

    /// <summary> The character the local player controls. </summary>
    public static LevelDesignActor ActivePlayer { set; get; }
}
