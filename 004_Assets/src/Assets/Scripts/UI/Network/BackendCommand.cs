using Assets.Scripts.UI.Screens.Popup;

namespace Assets.Scripts.UI.Network
{
    /// <summary>
    /// A command of the player for the backend, put on the BackendCommandQueue: its kind, its state, the time it was
    /// made, its parameters and the popup to show if it fails.
    /// </summary>
    public class BackendCommand
    {
        public enum State
        {
            Default,
            Done,
            Failed,
        }

        /// <summary>The parameters of AcceptNewUserAgreement: the index of the user agreement accepted.</summary>
        public class AcceptNewUserAgreementParam
        {
            public int NewIndex;
        }

        public BackendCommand(EBackendCommandType _type, State _state, long _timestamp, object _param, PopUpConfiguration popupConfiguration = null)
        {
            Type = _type;
            CommandState = _state;
            Timestamp = _timestamp;
            Param = _param;
            PopupConfiguration = popupConfiguration;
        }

        public EBackendCommandType Type { get; private set; }

        public State CommandState { get; set; }

        /// <summary>When the command was made, in unix milliseconds.</summary>
        public long Timestamp { get; private set; }

        public object Param { get; private set; }

        /// <summary>The popup shown if the command fails, or null.</summary>
        public PopUpConfiguration PopupConfiguration { get; private set; }
    }
}
