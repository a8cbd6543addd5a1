/*
 * Drives the sound options screen. The music and effect sliders are paired with their audio layers
 * in InterfaceDictionary. Every volume change passes through a slider, whose onChange handler
 * pushes the value to AudioManager, while the buttons nudge a slider by a step. A master toggle
 * sets the Master layer to 1 or 0. Values go to player prefs on button presses, drag ends and
 * toggles.
 */
using Assets.Scripts.Audio;
using Assets.Scripts.UI.NGUIExtensions;
using Assets.Scripts.UI.ScreenManager;
using UnityEngine;
using Prefs = PlayerPrefsExtension;

public class SoundMenuNavigation : MonoBehaviour
{
    /// <summary>
    /// Pairs a slider with the layer it controls, so handlers can find the slider by layer.
    /// </summary>
    public class VolumeInterface
    {
        public UISlider m_slider;
        public ELayer layer;

        public VolumeInterface(UISlider slider, ELayer l)
        {
            m_slider = slider;
            layer = l;
        }
    }

    /// <summary>
    /// Filled in Start before any handler is wired, so every handler's lookup finds its layer.
    /// </summary>
    private SharedBaseLib.Core.BBDictionary<ELayer, VolumeInterface> InterfaceDictionary;

    [SerializeField]
    private UIButton m_backButton;

    [SerializeField]
    private UIButton m_increaseMusic;

    [SerializeField]
    private UIButton m_decreaseMusic;

    [SerializeField]
    private UISlider m_musicSlider;

    [SerializeField]
    private UIButton m_increaseSound;

    [SerializeField]
    private UIButton m_decreaseSound;

    [SerializeField]
    private UISlider m_soundSlider;

    [SerializeField]
    private UIScreen m_Screen;

    [SerializeField]
    private UIButton m_toggleMaster;

    /// <summary>
    /// True means sound on. ReadSettings replaces it with the saved value, or true when none is
    /// saved.
    /// </summary>
    private bool m_soundToggle = true;

    // note: a button's step of the volume, and the player prefs of the volumes and of the master switch
    private const float c_volumeStep = 0.1f;
    private const string c_masterOnKey = "Sound.MasterOn";

    /// <summary>
    /// Builds a key from the enum name, e.g. ELayer.Music gives "Sound.Volume.Music".
    /// </summary>
    private static string VolumeKey(ELayer _layer)
    {
        return "Sound.Volume." + _layer;
    }

    void Start()
    {
        InterfaceDictionary = new SharedBaseLib.Core.BBDictionary<ELayer, VolumeInterface>();
        InterfaceDictionary.Add(ELayer.Music, new VolumeInterface(m_musicSlider, ELayer.Music));
        InterfaceDictionary.Add(ELayer.Effect, new VolumeInterface(m_soundSlider, ELayer.Effect));

        // Read before the slider onChange handlers are added, so loading values into the sliders
        // does not run them; ReadSettings applies the volumes itself.
        ReadSettings();

        m_backButton.SafeAddOnClickDelegate(GoBackToPreviousScreen);
        m_increaseMusic.SafeAddOnClickDelegate(IncreaseMusicOnButton);
        m_decreaseMusic.SafeAddOnClickDelegate(DecreaseMusicOnButton);
        m_increaseSound.SafeAddOnClickDelegate(IncreaseSoundOnButton);
        m_decreaseSound.SafeAddOnClickDelegate(DecreaseSoundOnButton);
        m_toggleMaster.SafeAddOnClickDelegate(OnToggleMaster);
        // A slider change from a drag, a click or code ends in ButtonChangeVolume(layer), which
        // applies the volume without saving.
        EventDelegate.Add(m_musicSlider.onChange, ChangeMusicOnSlider);
        EventDelegate.Add(m_soundSlider.onChange, ChangeSoundOnSlider);
        // A drag is saved once when it ends, not on every intermediate value.
        m_musicSlider.onDragFinished += OnSliderDragFinished;
        m_soundSlider.onDragFinished += OnSliderDragFinished;
    }

    void OnDestroy()
    {
        m_backButton.SafeRemoveOnClickDelegate(GoBackToPreviousScreen);
        m_increaseMusic.SafeRemoveOnClickDelegate(IncreaseMusicOnButton);
        m_decreaseMusic.SafeRemoveOnClickDelegate(DecreaseMusicOnButton);
        m_increaseSound.SafeRemoveOnClickDelegate(IncreaseSoundOnButton);
        m_decreaseSound.SafeRemoveOnClickDelegate(DecreaseSoundOnButton);
        m_toggleMaster.SafeRemoveOnClickDelegate(OnToggleMaster);
        EventDelegate.Remove(m_musicSlider.onChange, ChangeMusicOnSlider);
        EventDelegate.Remove(m_soundSlider.onChange, ChangeSoundOnSlider);
        m_musicSlider.onDragFinished -= OnSliderDragFinished;
        m_soundSlider.onDragFinished -= OnSliderDragFinished;
    }

    private void OnToggleMaster()
    {
        m_soundToggle = !m_soundToggle;
        // Master is either full or muted. The slider values are left as they are, so switching
        // back on uses them again.
        AudioManager.Instance.SetVolume(ELayer.Master, m_soundToggle ? 1f : 0f);
        SaveSettings();
    }

    void GoBackToPreviousScreen()
    {
        UIScreenManager.Instance.GoToPreviousScreen();
    }

    void OnSliderDragFinished()
    {
        SaveSettings();
    }

    void IncreaseMusicOnButton()
    {
        ButtonChangeVolume(c_volumeStep, ELayer.Music);
    }

    void DecreaseMusicOnButton()
    {
        ButtonChangeVolume(-c_volumeStep, ELayer.Music);
    }

    void ChangeMusicOnSlider()
    {
        ButtonChangeVolume(ELayer.Music);
    }

    void IncreaseSoundOnButton()
    {
        ButtonChangeVolume(c_volumeStep, ELayer.Effect);
    }

    void DecreaseSoundOnButton()
    {
        ButtonChangeVolume(-c_volumeStep, ELayer.Effect);
    }

    void ChangeSoundOnSlider()
    {
        ButtonChangeVolume(ELayer.Effect);
    }

    private void ButtonChangeVolume(float getValue, ELayer _soundIdentifier)
    {
        // note: a button moves the slider a step; the slider sets the layer's volume
        UISlider slider = InterfaceDictionary[_soundIdentifier].m_slider;
        // Clamp01 keeps the value between 0 and 1: 0.95 plus 0.1 gives 1, and 0.05 minus 0.1 gives
        // 0. When the value changes, the slider's onChange applies the volume.
        slider.value = Mathf.Clamp01(slider.value + getValue);
        // Saved right away, since a button press has no drag end.
        SaveSettings();
    }

    /// <summary>
    /// The slider path: it applies the slider's current value as the layer's volume and does not
    /// save.
    /// </summary>
    private void ButtonChangeVolume(ELayer _soundIdentifier)
    {
        AudioManager.Instance.SetVolume(_soundIdentifier, InterfaceDictionary[_soundIdentifier].m_slider.value);
    }

    void ReadSettings()
    {
        foreach (VolumeInterface volume in InterfaceDictionary.Values)
        {
            // A layer that was never saved defaults to full volume, 1.
            volume.m_slider.value = PlayerPrefs.GetFloat(VolumeKey(volume.layer), 1f);
            // Applied directly, because the onChange handlers are not attached yet.
            AudioManager.Instance.SetVolume(volume.layer, volume.m_slider.value);
        }
        // Master is on unless false was saved.
        m_soundToggle = Prefs.GetBool(c_masterOnKey, true);
        AudioManager.Instance.SetVolume(ELayer.Master, m_soundToggle ? 1f : 0f);
    }

    void SaveSettings()
    {
        foreach (VolumeInterface volume in InterfaceDictionary.Values)
        {
            // Every layer and the master switch are written together, then flushed to disk with
            // PlayerPrefs.Save.
            PlayerPrefs.SetFloat(VolumeKey(volume.layer), volume.m_slider.value);
        }
        Prefs.SetBool(c_masterOnKey, m_soundToggle);
        PlayerPrefs.Save();
    }
}
