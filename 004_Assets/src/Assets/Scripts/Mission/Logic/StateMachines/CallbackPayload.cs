using System;

namespace Assets.Scripts.Mission.Logic.StateMachines
{
    /// <summary>
    /// The payload of a <see cref="CallbackDelayState{TEntity}"/>: where the machine goes when the awaited
    /// callback comes (<see cref="NextState"/> on success, <see cref="CancelationState"/> otherwise).
    /// </summary>
    public class CallbackPayload : ICallbackPayload
    {
        public EStateType NextState { get; set; }

        public EStateType CancelationState { get; set; }

        public bool ImmediateStateChange { get; set; }

        public Action FinishedAction { get; set; }

        public bool IsActive { get; private set; }

        public bool HasBeenCanceled { get; private set; }

        /// <summary>
        /// Called with true when the awaited thing finished, with false when it was canceled.
        /// </summary>
        public Action<bool> Callback { get; private set; }

        /// <summary>
        /// Starts waiting: the first call of <see cref="Callback"/> ends the wait and goes on to <paramref name="_onCallback"/>.
        /// </summary>
        public void Activate(Action<bool> _onCallback)
        {
            IsActive = true;
            HasBeenCanceled = false;
            Callback = _success =>
            {
                if (!IsActive)
                {
                    return;
                }
                IsActive = false;
                HasBeenCanceled = !_success;
                _onCallback(_success);
            };
        }

        /// <summary>
        /// Stops waiting without going on (the machine left the state).
        /// </summary>
        public void Cancel()
        {
            if (IsActive)
            {
                IsActive = false;
                HasBeenCanceled = true;
            }
        }

        public virtual void Reset()
        {
            NextState = EStateType.Invalid;
            CancelationState = EStateType.Invalid;
            ImmediateStateChange = false;
            FinishedAction = null;
            IsActive = false;
            HasBeenCanceled = false;
        }
    }
}
