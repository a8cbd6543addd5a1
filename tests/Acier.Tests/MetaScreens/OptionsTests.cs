/*
 * Each test changes settings by tapping through the option screens, then restarts the game on the
 * same player-prefs file. It then reads the values back from the reopened screens and from
 * PlayerPrefs. Only what the screens saved to prefs can survive, so these tests cover the saving
 * of the music and master sound settings, a slider drag, the invert-Y checkbox and the
 * notifications checkbox.
 */
using Assets.Scripts.UI.ScreenManager;
using UnityEngine;
using Xunit;

namespace Acier.Tests.MetaScreens
{
    /// <summary>The options from the hub: the sound volumes and the controls are kept in the player prefs across a restart.</summary>
    [Collection("GameServer")]
    public sealed class OptionsTests
    {
        [Fact]
        public void VolumesAndControlsAreKeptAcrossARestart()
        {
            using MetaScreenHarness game = new MetaScreenHarness();
            UIScreen options = game.Open(EScreenID.OptionsMenu);
            // The sub-menu becomes the current screen, so it is read back from the manager rather
            // than from the tap.
            game.Tap(options.transform, "SoundButton");
            UIScreen sound = UIScreenManager.Instance.CurrentScreen;
            Assert.Equal(EScreenID.SoundMenu, sound.ID);
            // After these two taps, the music slider reads 0.8 once the game restarts, while the
            // untouched sound slider stays at 1.
            game.Tap(sound.transform, "MusicDown");
            game.Tap(sound.transform, "MusicDown");
            game.Tap(sound.transform, "MasterToggle");
            // Back returns to OptionsMenu, so the earlier options reference is again the shown
            // screen for the next tap.
            game.Tap(sound.transform, "Back");
            Assert.Equal(EScreenID.OptionsMenu, UIScreenManager.Instance.CurrentScreen.ID);
            game.Tap(options.transform, "ControlsButton");
            UIScreen controls = UIScreenManager.Instance.CurrentScreen;
            game.Tap(controls.transform, "InvertY");
            Assert.Equal("option_checkbox_on", controls.transform.Find("Controls/InvertY").GetComponent<UISprite>().spriteName);

            game.Restart();
            // After the restart, the sliders can only hold these values if they were saved to
            // prefs and read again.
            sound = game.Open(EScreenID.SoundMenu);
            // The final argument compares to three decimal places, which absorbs float rounding.
            Assert.Equal(0.8f, sound.transform.Find("SoundMenu/MusicSlider").GetComponent<UISlider>().value, 3);
            Assert.Equal(1f, sound.transform.Find("SoundMenu/SoundSlider").GetComponent<UISlider>().value, 3);
            // One tap of the master toggle leaves it off, stored as 0.
            Assert.Equal(0, PlayerPrefs.GetInt("Sound.MasterOn"));
            controls = game.Open(EScreenID.ControlsMenu);
            // Invert-Y was on before the restart, so this one tap turns it off, and the pref then
            // holds 0.
            game.Tap(controls.transform, "InvertY");
            Assert.Equal("option_checkbox_off", controls.transform.Find("Controls/InvertY").GetComponent<UISprite>().spriteName);
            Assert.Equal(0, PlayerPrefs.GetInt(StaticData.kInvertYPlayerPrefsString));
        }

        [Fact]
        public void ADraggedVolumeIsKeptAcrossARestart()
        {
            using MetaScreenHarness game = new MetaScreenHarness();
            UIScreen sound = game.Open(EScreenID.SoundMenu);
            UISlider music = sound.transform.Find("SoundMenu/MusicSlider").GetComponent<UISlider>();
            // a drag: the slider moves, then NGUI tells its end
            music.value = 0.3f;
            music.onDragFinished?.Invoke();
            game.Tap(sound.transform, "Back");

            game.Restart();
            sound = game.Open(EScreenID.SoundMenu);
            Assert.Equal(0.3f, sound.transform.Find("SoundMenu/MusicSlider").GetComponent<UISlider>().value, 3);
        }

        [Fact]
        public void TheControlsScreenShowsTheSavedControls()
        {
            using MetaScreenHarness game = new MetaScreenHarness();
            UIScreen controls = game.Open(EScreenID.ControlsMenu);
            // One tap from the starting state turns invert-Y on; after the restart the checkbox
            // must read on with no tap.
            game.Tap(controls.transform, "InvertY");

            game.Restart();
            controls = game.Open(EScreenID.ControlsMenu);
            Assert.Equal("option_checkbox_on", controls.transform.Find("Controls/InvertY").GetComponent<UISprite>().spriteName);
        }

        [Fact]
        public void NotificationsTurnedOffStayOffAcrossARestart()
        {
            using MetaScreenHarness game = new MetaScreenHarness();
            UIScreen options = game.Open(EScreenID.OptionsMenu);
            game.Tap(options.transform, "GeneralSettingsButton");
            UIScreen general = UIScreenManager.Instance.CurrentScreen;
            Assert.Equal(EScreenID.GeneralSettingsMenu, general.ID);
            // Notifications start on, so one tap shows off.
            game.Tap(general.transform, "Notifications");
            Assert.Equal("option_checkbox_off", general.transform.Find("GeneralSettings/Notifications").GetComponent<UISprite>().spriteName);

            game.Restart();
            general = game.Open(EScreenID.GeneralSettingsMenu);
            // The saved off state is toggled once more, which shows on and stores 1.
            game.Tap(general.transform, "Notifications");
            Assert.Equal("option_checkbox_on", general.transform.Find("GeneralSettings/Notifications").GetComponent<UISprite>().spriteName);
            Assert.Equal(1, PlayerPrefs.GetInt("Options.NotificationsEnabled"));
        }
    }
}
