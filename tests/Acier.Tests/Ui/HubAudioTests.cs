using System;
using System.IO;
using System.Linq;
using Assets.Scripts.Audio;
using Assets.Scripts.UI.NGUIExtentions;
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
            AudioManager.Instance.SetVolume(ELayer.UI, 1.0f);
            PlayerLoop.Reset();
            File.Delete(m_prefs);
        }

        [Fact]
        public void AButtonsSoundPlaysAtTheVolumeTheOptionsSet()
        {
            // the game database the audio manager reads its controllers from
            new GameObject("Startup").AddComponent<Startup>();
            AudioManager.Instance.SetVolume(ELayer.UI, 0.4f);

            GameObject button = new GameObject("BtnShop", typeof(UIButton), typeof(BoxCollider));
            UIPlayAudio sound = button.AddComponent<UIPlayAudio>();
            sound.AudioController = new global::Database.GameID("sfx_ui_button_click");
            UICamera.Click(button);
            PlayerLoop.RunFrame();

            AudioSource channel = UnityEngine.Object.FindObjectsOfType<AudioSource>().SingleOrDefault(_s => Math.Abs(_s.volume - 0.4f) < 0.0001f);
            Assert.NotNull(channel);
        }
    }
}
