/// <summary>
/// Settings of the game the mission code reads.
/// </summary>
public static class GameSettings
{
    /// <summary> The layers a character collides with in missions: the ground and the walls. </summary>
    public static int MissionCollisionMask
    {
        get { return LayerConfig.CreateLayerMask(PhysicsLayer.DEFAULT, PhysicsLayer.TERRAIN, PhysicsLayer.WALL); }
    }
}
