/// <summary>
/// Settings of the game the mission code reads.
/// </summary>
public static class GameSettings
{
    /// <summary>
    /// One profile shared by every reader.
    /// </summary>
    private static readonly GameSettingsProfile s_profile = new GameSettingsProfile();

    /// <summary> The player's settings of the controls. </summary>
    public static GameSettingsProfile Profile
    {
        get { return s_profile; }
    }

    /// <summary> The layers a character collides with in missions: the ground and the walls. </summary>
    public static int MissionCollisionMask
    {
        // Built anew on each read from the three layers.
        get { return LayerConfig.CreateLayerMask(PhysicsLayer.DEFAULT, PhysicsLayer.TERRAIN, PhysicsLayer.WALL); }
    }
}
