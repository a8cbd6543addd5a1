using System;
using AcierProtocol;
using Assets.Scripts.UI.Ingame;
using Assets.Scripts.UI.Network;
using Assets.Scripts.UI.ScreenManager;
using Assets.Scripts.UI.State.ProfileManager;
using Assets.Scripts.UI.Tutorial;

namespace AcierClientLogic
{
    /// <summary>
    /// The first-contact flow the start keeps a reference to: the steps of ETutorialFirstContactStep, which the game
    /// server keeps as the profile's TutorialFirstContactStep counter, and the screen each step shows (the EULA, the
    /// profile creation, the welcome screen, then the hub).
    /// </summary>
    public class FirstContact
    {
        /// <summary>The first-contact step the profile has reached.</summary>
        public static long Step(UserProfile _profile)
        {
            Counter counter = _profile != null && _profile.counters != null
                ? _profile.counters.counters.Find(_c => _c.type == ECounterType.TutorialFirstContactStep)
                : null;
            return counter == null ? 0L : counter.num;
        }

        /// <summary>The screen the step shows.</summary>
        public static EScreenID ScreenOf(long _step)
        {
            if (_step <= (long)ETutorialFirstContactStep.TutFcEula)
                return EScreenID.Eula;
            if (_step == (long)ETutorialFirstContactStep.TutFcProfileCreation)
                return EScreenID.AccountCreation;
            if (_step == (long)ETutorialFirstContactStep.TutFcWelcomeScreen)
                return EScreenID.WelcomeScreen;
            return EScreenID.MissionEra;
        }

        /// <summary>
        /// Moves the player's first contact on to the step: the server's counter is raised to it (a failure shows the
        /// error popup, whose retry sends it again), then the screen of the step is shown and the tutorial's flow steps
        /// on to the step's guide.
        /// </summary>
        public static void MoveTo(ETutorialFirstContactStep _step)
        {
            ProfileManager profileManager = ProfileManager.Instance;
            long missing = (long)_step - Step(profileManager.UserProfile);
            if (missing <= 0)
            {
                UIScreenManager.Instance.LoadScreen(ScreenOf((long)_step));
                return;
            }
            UINetworkAdaptor.NetworkRequest(
                _callback => profileManager.IncCounter(ECounterType.TutorialFirstContactStep, (ulong)missing, _callback),
                new RetryHandler(),
                _result =>
                {
                    UIScreenManager.Instance.LoadScreen(ScreenOf(Step(profileManager.UserProfile)));
                    TutorialHandler.Manager.StepNextInFlow(TutorialFlowManager.EFlowId.AnimusFirstContact);
                });
        }
    }
}
