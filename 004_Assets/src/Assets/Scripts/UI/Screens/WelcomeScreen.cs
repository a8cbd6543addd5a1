/*
 * Handles the welcome screen's continue button. It updates a mapping with the profile ID, then
 * queues a screen sequence: store and clear the current screen, show the lobby, restore the stored
 * screen, and finally add a conditional launch entry.
 */
using Assets.Scripts.UI.Network;
using Assets.Scripts.UI.ScreenManager;
using UnityEngine;

namespace Assets.Scripts.UI.Screens
{
  public class WelcomeScreen : MonoBehaviour
  {

    public void OnButtonContinueClick()
    {
      STAMapper.UpdateMapping(AppCache.Instance.UserHandler.Profile.ID);
      // The final entry pairs the "Launch.IxtaNo.1stAppStart" screen with three callbacks: a check
      // for the OnPreInit stage, a check that the GameServerUDP connection is open, and a callback
      // that kills that socket.
      UIManager.Instance.UpdateScreenQueue(
      new ScreenCollection()
              .AddDynamic(UIManager.Instance.StoreLastScreenAndClear)
              .AddDynamic("Screen.Lobby")
              .AddDynamic(UIManager.Instance.RevertToLastScreen)
              .AddDynamic(_c => _c.onFinishing == UIManager.ScreenQueue.ETriggerStage.OnPreInit, () => FensaZa.Connections.IsConnected(FensaZa.ConnectionBinding.GameServerUDP), "Launch.IxtaNo.1stAppStart", _c => FensaZa.Connections.KillSocket(FensaZa.ConnectionBinding.GameServerUDP)));
    }
  }
}
