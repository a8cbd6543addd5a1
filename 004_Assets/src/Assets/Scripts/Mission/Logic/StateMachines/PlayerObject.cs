namespace Assets.Scripts.Mission.Logic.StateMachines
{
    /// <summary>
    /// The player's equipment as shown.
    /// </summary>
    public class PlayerObject
    {
        public HiddenBladesData HiddenBladesData { get; } = new HiddenBladesData();
    }
}
