namespace Assets.Scripts.Mission.Logic.Combat
{
    /// <summary>
    /// Because None is zero, an unset field means no combat camera mode.
    /// </summary>
    public enum ECombatCameraMode
    {
        None,       // always keep as 0
        Combat,
        Kill 
    }
}
