/*
 * Tests the UI screen manager's stack and its popup layer. One test pushes two screens and a popup
 * by hand, then walks back: the popup closes first, then the top screen. The other test boots the
 * full UI against a local game server and fails one request. It checks that the error popup
 * appears over the agreement screen, and that its retry button resends so the flow moves on. Setup
 * and Dispose reset the shared player loop and purge the manager singleton around every test.
 */
using System;
using System.IO;
using Acier.Tests.Web;
using Assets.Scripts.UI.ScreenManager;
using Assets.Scripts.UI.Screens.Popup;
using UnityEngine;
using Xunit;

namespace Acier.Tests.Ui
{
    /// <summary>
    /// The screen manager's stack: screens pushed and popped, a modal popup over them, the error popup of a server
    /// error and its retry.
    /// </summary>
    public sealed class ScreenStackTests : IDisposable
    {
        /// <summary>
        /// A unique file per instance keeps each test's PlayerPrefs apart.
        /// </summary>
        private readonly string m_prefs = Path.Combine(Path.GetTempPath(), "acier-ui-" + Guid.NewGuid() + ".json");

        public ScreenStackTests()
        {
            PlayerLoop.Reset();
            PlayerPrefs.FilePath = m_prefs;
            Resources.RootPath = UiHost.ResourcesPath;
        }

        public void Dispose()
        {
            // The manager is a singleton and the loop is global, so both are cleared here or the
            // next test would inherit this one's screens.
            PlayerLoop.Reset();
            UIScreenManager.Instance.PurgeManager();
            Environment.SetEnvironmentVariable("ACIER_SERVER_URL", null);
            File.Delete(m_prefs);
        }

        [Fact]
        public void PushedScreensAndAModalPopupPopInTheirOrder()
        {
            UIScreenManager manager = UIScreenManager.Instance;
            // The manager needs its scene data before Initialize, because GetScreen is only called
            // afterwards.
            manager.SceneData = new GameObject("UI", typeof(UISceneData)).GetComponent<UISceneData>();
            manager.Initialize();
            UIScreen globe = manager.GetScreen(EScreenID.MissionEra);
            UIScreen welcome = manager.GetScreen(EScreenID.WelcomeScreen);
            UIScreen popup = manager.GetScreen(EScreenID.UIPopUp);

            manager.PushScreen(globe, null);
            manager.PushScreen(welcome, null);
            manager.ShowPopup(popup, null);

            Assert.Same(welcome, manager.CurrentScreen);
            Assert.Same(popup, manager.CurrentPopup);
            // LastScreenId names the screen under the current one: globe, then welcome on top,
            // gives MissionEra.
            Assert.Equal(EScreenID.MissionEra, manager.LastScreenId);
            Assert.True(welcome.gameObject.activeSelf && popup.gameObject.activeSelf);

            // back closes the popup first, the screen under it stays
            manager.GoToPreviousScreen();
            Assert.Null(manager.CurrentPopup);
            Assert.Same(welcome, manager.CurrentScreen);

            manager.GoToPreviousScreen();
            Assert.Same(globe, manager.CurrentScreen);
            Assert.False(welcome.gameObject.activeSelf);
            // With only the globe left there is no screen below it, so the id falls back to
            // Invalid.
            Assert.Equal(EScreenID.Invalid, manager.LastScreenId);
        }

        [Fact]
        public void AServerErrorShowsTheErrorPopupAndItsRetrySendsAgain()
        {
            using GameServer.GameServer server = new GameServer.GameServer(LoopbackHttpServer.FreePort());
            // The address is set before booting and cleared in Dispose, so later tests never see
            // it.
            Environment.SetEnvironmentVariable("ACIER_SERVER_URL", server.ApiUrl);
            UiHost.Boot();
            UiHost.RunUntilScreen(EScreenID.Eula);

            // the server refuses the accepted agreement's step
            server.FailNext((int)AcierProtocol.StatusCode.LIMIT_EXCEEDED);
            UICamera.Click(GameObject.Find("BtnAccept"));
            UiHost.RunUntil(() => UIScreenManager.Instance.CurrentPopup != null);

            UIPopup popup = (UIPopup)UIScreenManager.Instance.CurrentPopup;
            Assert.Equal(EScreenID.UIPopUp, popup.ID);
            Assert.Equal("ERROR", GameObject.Find("Header").GetComponent<UILabel>().text);
            // The failed step leaves the agreement screen in place under the popup.
            Assert.Equal(EScreenID.Eula, UIScreenManager.Instance.CurrentScreen.ID);

            // The retry button is found by its label text, because the popup's buttons are told
            // apart only by their labels.
            GameObject retry = Array.Find(popup.GetComponentsInChildren<UIButton>(), _b => _b.GetComponentInChildren<UILabel>().text == "RETRY").gameObject;
            UICamera.Click(retry);
            // FailNext fails only the next request, so the resent step succeeds and the flow
            // reaches account creation with the popup closed.
            UiHost.RunUntilScreen(EScreenID.AccountCreation);
            Assert.Null(UIScreenManager.Instance.CurrentPopup);
        }
    }
}
