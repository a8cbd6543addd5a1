namespace Assets.Scripts.Mission.Logic.StateMachines
{
    /// <summary>
    /// How the detection of the interactions behaves.
    /// </summary>
    public class DetectProperties
    {
        public ExecutableDelayEffectTags ExecutableDelayEffectTag { get; set; }
    }
}
