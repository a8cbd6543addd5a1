namespace Assets.Scripts.Mission.Logic.StateMachines
{
    using Entities;

    /// <summary>
    /// Whether the assassin is disguised (as a guard). The callbacks of the states, which PlayerDisguise.cs
    /// declares, are set by <see cref="InitializeStates"/>.
    /// </summary>
    public partial class PlayerDisguise : StateMachineBase<AssassinCharacter, PlayerDisguise>
    {
        /// <summary>
        /// The state of a disguised player.
        /// </summary>
        public const EStateType Disguised = EStateType.PlayerDisguise_Disguised;

        /// <summary>
        /// States are added before InitializeStates, which sets the callbacks on them. The
        /// undisguised state gets no callbacks.
        /// </summary>
        public PlayerDisguise()
        {
            AddState(EStateType.PlayerDisguise_Undisguised);
            AddState(Disguised);
            InitializeStates();
            // Every machine starts undisguised.
            InitialState = EStateType.PlayerDisguise_Undisguised;
        }

        /// <summary>
        /// Sets the callbacks of the states.
        /// </summary>
        partial void InitializeStates();
    }
}
