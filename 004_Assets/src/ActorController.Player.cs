using UnityEngine;

/// <summary>
/// The actor states of a controller (the player's): the current one, the inputs it takes, its locomotion.
/// </summary>
public partial class ActorController
{
    /// <summary>
    /// Captured once, when the controller is constructed.
    /// </summary>
    private readonly float m_startTime = Time.time;

    private LocomotionController m_locomotionController;

    /// <summary> The actor state the controller is in. </summary>
    public ActorState CurrentState { get; private set; }

    /// <summary> The inputs the controller takes. </summary>
    public ActorInputs Inputs { get; } = new ActorInputs();

    /// <summary> The seconds since the controller was made. </summary>
    public float LocalTimeSec
    {
        // A controller made at 12.5 reads 2.5 when Time.time is 15.
        get { return Time.time - m_startTime; }
    }

    /// <summary> Saves and restores the controller's locomotion state. </summary>
    public LocomotionController CurrentLocomotionController
    {
        get
        {
            // Created on first access and then reused, so every caller shares one locomotion
            // controller.
            if (m_locomotionController == null)
            {
                m_locomotionController = new LocomotionController(this);
            }
            return m_locomotionController;
        }
    }

    /// <summary> Where the actor is led to when its locomotion is assisted. </summary>
    public AssistedLocomotion AssistedLocomotion { get; } = new AssistedLocomotion();

    /// <summary> Hands the inputs over to the actor. </summary>
    public ActorInputHandler InputHandler { get; } = new ActorInputHandler();

    /// <summary> Makes <paramref name="_state"/> the actor's state. </summary>
    public void EnterNextState(ActorState _state)
    {
        // The state is replaced with no checks or transition step, and null is accepted.
        CurrentState = _state;
    }
}
