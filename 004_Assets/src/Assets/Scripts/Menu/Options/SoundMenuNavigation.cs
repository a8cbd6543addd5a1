using Assets.Scripts.Audio;
using Assets.Scripts.UI.NGUIExtensions;
using Assets.Scripts.UI.ScreenManager;
using UnityEngine;
using Prefs = PlayerPrefsExtension;

public class SoundMenuNavigation : MonoBehaviour
{
    public class VolumeInterface
    {
        public UISlider m_slider;
        public ELayer layer;

        public VolumeInterface(UISlider slider, ELayer l)
        {
        }
    }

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

    private bool m_soundToggle = true;

    void Start()
    {
    }

    void OnDestroy()
    {
    }

    private void OnToggleMaster()
    {
    }

    void GoBackToPreviousScreen()
    {
    }

    void OnSliderDragFinished()
    {
    }

    void IncreaseMusicOnButton()
    {
    }

    void DecreaseMusicOnButton()
    {
    }

    void ChangeMusicOnSlider()
    {
    }

    void IncreaseSoundOnButton()
    {
    }

    void DecreaseSoundOnButton()
    {
    }

    void ChangeSoundOnSlider()
    {
    }

    private void ButtonChangeVolume(float getValue, ELayer _soundIdentifier)
    {
    }

    private void ButtonChangeVolume(ELayer _soundIdentifier)
    {
    }

    void ReadSettings()
    {
    }

    void SaveSettings()
    {
    }
}
