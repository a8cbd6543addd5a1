namespace Assets.Scripts.Mission.Logic.States
{
    /// <summary>
    /// The player's state of moving backwards, away from where it faces
    /// </summary>
    public class PlayerMoveBackwardsState : CharacterState
    {
    }
}
