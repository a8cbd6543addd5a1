using System;

public partial class AnimatorStateMachineStatic
{
    /// <summary>
    /// The state machine with the given name hash, null when the controller has none.
    /// </summary>
    public AnimatorStateMachineStatic.StateMachine FindStateMachine(int _nameHash)
    {
        AnimatorStateMachineStatic.StateMachine stateMachine;
        return this.m_StateMachines.TryGetValue(_nameHash, out stateMachine) ? stateMachine : null;
    }

    /// <summary>
    /// The state with the given name hash, null when the controller has none.
    /// </summary>
    public AnimatorStateMachineStatic.State FindState(int _nameHash)
    {
        AnimatorStateMachineStatic.State state;
        return this.m_States.TryGetValue(_nameHash, out state) ? state : null;
    }

    public partial class StateMachineRoute
    {
        public bool Equals(AnimatorStateMachineStatic.StateMachineRoute _other)
        {
            // Routes are ordered: (a, b) and (b, a) are different keys. State does not overload
            // ==, so endpoints match by reference and a fresh route with the same states finds an
            // existing dictionary entry.
            return !ReferenceEquals(_other, null) && this.Start == _other.Start && this.End == _other.End;
        }

        public override bool Equals(object _other)
        {
            return Equals(_other as AnimatorStateMachineStatic.StateMachineRoute);
        }

        public override int GetHashCode()
        {
            int start = this.Start != null ? this.Start.GetHashCode() : 0;
            int end = this.End != null ? this.End.GetHashCode() : 0;
            // Start is multiplied before the XOR, so swapped endpoints hash differently. A null
            // endpoint counts as 0, which keeps (state, null) chain keys consistent with Equals.
            return start * 397 ^ end;
        }
    }
}
