namespace Assets.Scripts.Mission.Logic.Components
{
    /// <summary>
    /// The state machines every character carries
    /// </summary>
    public abstract class CharacterStateMachines : StateMachines
    {
    }
}
