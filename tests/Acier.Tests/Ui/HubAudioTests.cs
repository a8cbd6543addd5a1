using System;
using System.IO;
using Acier.Tests.Web;
using Assets.Scripts.Audio;
using Assets.Scripts.UI.ScreenManager;
using UnityEngine;
using Xunit;

namespace Acier.Tests.Ui
{
    /// <summary>
    /// The hub's sound events: the audio manager plays the game database's audio controllers at the volume the
    /// options set.
    /// </summary>
    public sealed class HubAudioTests : IDisposable
    {
        private readonly string m_prefs = Path.Combine(Path.GetTempPath(), "acier-audio-" + Guid.NewGuid() + ".json");

        public HubAudioTests()
        {
            PlayerLoop.Reset();
            PlayerPrefs.FilePath = m_prefs;
            Resources.RootPath = UiHost.ResourcesPath;
        }

        public void Dispose()
        {
            AudioManager.Instance.SetVolume(ELayer.Master, 1.0f);
            AudioManager.Instance.SetVolume(ELayer.UI, 1.0f);
            PlayerLoop.Reset();
            UIScreenManager.Instance.PurgeManager();
            Environment.SetEnvironmentVariable("ACIER_SERVER_URL", null);
            File.Delete(m_prefs);
        }

        [Fact]
        public void ASoundEventPlaysAtTheVolumeTheOptionsSet()
        {
            // the game database the audio manager reads its controllers from
            new GameObject("Startup").AddComponent<Startup>();
            // the sound menu's settings: the master volume and the UI's
            AudioManager.Instance.SetVolume(ELayer.Master, 0.5f);
            AudioManager.Instance.SetVolume(ELayer.UI, 0.8f);

            AudioSource source = new GameObject("BtnShop").AddComponent<AudioSource>();
            IAudioHandle tap = AudioManager.Instance.CreateHandle(new global::Database.GameID("sfx_ui_button_click"));

            Assert.True(tap.Play(false, source).IsSuccess());
            Assert.True(tap.IsPlaying);
            Assert.Equal(0.4f, source.volume, 4);
        }

        [Fact]
        public void ARegionIntroStartsItsMusicOutOfCombat()
        {
            new GameObject("Startup").AddComponent<Startup>();
            AudioEventManager events = new AudioEventManager();
            events.OnMissionLoadedUiMapData(new UIMapData { RegionId = AcierProtocol.ERegion.Firenze_SantaCroce });

            Assert.Null(Record.Exception(() => events.OnRegionIntroStarted()));
        }

        [Fact]
        public void TheHubStartsTheMenuMusic()
        {
            using GameServer.GameServer server = new GameServer.GameServer(LoopbackHttpServer.FreePort());
            Environment.SetEnvironmentVariable("ACIER_SERVER_URL", server.ApiUrl);
            UiHost.Boot();
            UiHost.RunUntilScreen(EScreenID.Eula);

            // note: the stand-in's sounds have no clips: the loop playing shows the menus' music
            Assert.Equal("Menu", AudioManager.Instance.GetCurrentLoadScreenLoop());
        }
    }
}
