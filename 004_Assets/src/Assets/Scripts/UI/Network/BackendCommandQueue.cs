using System.Collections.Generic;
using Assets.Scripts.UI.ScreenManager;
using UnityEngine;

namespace Assets.Scripts.UI.Network
{
    /// <summary>
    /// Runs the player's backend commands one after the other, in the order they were put. The game server's protocol has
    /// no message for the user agreement: its acceptance is kept on this device (PlayerPrefs), and the server's
    /// first-contact step moves on to the profile creation. A command that fails shows its popup.
    /// </summary>
    public static class BackendCommandQueue
    {
        /// <summary>The PlayerPrefs key of the index of the user agreement the player accepted.</summary>
        public const string ACCEPTED_USER_AGREEMENT_KEY = "AcceptedUserAgreementIndex";

        private static readonly Queue<BackendCommand> s_commands = new Queue<BackendCommand>();

        private static bool s_running;

        public static void PutCommand(BackendCommand _command)
        {
            s_commands.Enqueue(_command);
            if (s_running)
                return;

            s_running = true;
            while (s_commands.Count > 0)
            {
                Run(s_commands.Dequeue());
            }
            s_running = false;
        }

        private static void Run(BackendCommand _command)
        {
            switch (_command.Type)
            {
                case EBackendCommandType.AcceptNewUserAgreement:
                    var param = _command.Param as BackendCommand.AcceptNewUserAgreementParam;
                    if (param == null)
                    {
                        Fail(_command);
                        return;
                    }
                    PlayerPrefs.SetInt(ACCEPTED_USER_AGREEMENT_KEY, param.NewIndex);
                    PlayerPrefs.Save();
                    _command.CommandState = BackendCommand.State.Done;
                    // note: the agreement accepted, the first contact goes on to the profile creation
                    AcierClientLogic.FirstContact.MoveTo(AcierProtocol.ETutorialFirstContactStep.TutFcProfileCreation);
                    break;
                default:
                    Fail(_command);
                    break;
            }
        }

        private static void Fail(BackendCommand _command)
        {
            Debug.LogWarning("BackendCommandQueue: " + _command.Type + " failed");
            _command.CommandState = BackendCommand.State.Failed;
            if (_command.PopupConfiguration != null)
                UIScreenManager.Instance.ShowPopUpScreen(_command.PopupConfiguration);
        }
    }
}
