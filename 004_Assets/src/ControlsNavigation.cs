/*
 * Drives the controls options screen. Three checkbox buttons toggle X-axis inversion, Y-axis
 * inversion and left-handed mode. Each flip swaps its sprite between the on and off names and
 * writes all three flags to player prefs. The back button returns to the previous screen.
 */
using Assets.Scripts.UI.NGUIExtensions;
using Assets.Scripts.UI.ScreenManager;
using UnityEngine;

public class ControlsNavigation : MonoBehaviour
{
    [SerializeField]
    private UIButton m_backButton;

    [SerializeField]
    private UIScreen m_Screen;

    [SerializeField]
    private UIButton m_invertXAxis;

    [SerializeField]
    private UISprite m_Xsprite;

    [SerializeField]
    private UIButton m_invertYAxis;

    [SerializeField]
    private UISprite m_Ysprite;

    [SerializeField]
    private UIButton m_toggleLeftHanded;

    [SerializeField]
    private UISprite m_LeftHandedSprite;

    private bool m_XInverted;

    private bool m_YInverted;

    private bool m_leftHanded;

    private string OnSprite = "option_checkbox_on";

    private string OffSprite = "option_checkbox_off";

    void Start()
    {
        // Removed again in OnDestroy.
        m_backButton.SafeAddOnClickDelegate(GoBackToPreviousScreen);

        // Settings are read before the toggles are wired, so the first click flips the saved value
        // rather than the default false.
        ReadSettings();
        Initialize();
    }

    void OnDestroy()
    {
        m_backButton.SafeRemoveOnClickDelegate(GoBackToPreviousScreen);
    }

    void GoBackToPreviousScreen()
    {
        UIScreenManager.Instance.GoToPreviousScreen();
    }

    void Initialize()
    {
        m_invertXAxis.SafeAddOnClickDelegate(ToggleXAxis);

        m_invertYAxis.SafeAddOnClickDelegate(ToggleYAxis);

        m_toggleLeftHanded.SafeAddOnClickDelegate(ToggleLeftHanded);
    }

    void ToggleXAxis()
    {
        m_XInverted = !m_XInverted;

        // The sprite follows the new value: true shows option_checkbox_on.
        m_Xsprite.spriteName = m_XInverted ? OnSprite : OffSprite;

        // All three flags are written on every toggle, so one save stores the other two at their
        // current values as well.
        SaveSettings();
    }

    void ToggleYAxis()
    {
        m_YInverted = !m_YInverted;

        m_Ysprite.spriteName = m_YInverted ? OnSprite : OffSprite;

        SaveSettings();
    }

    void ToggleLeftHanded()
    {
        m_leftHanded = !m_leftHanded;

        m_LeftHandedSprite.spriteName = m_leftHanded ? OnSprite : OffSprite;

        SaveSettings();
    }

    void ReadSettings()
    {
        // Only the X key is checked, since SaveSettings always writes the three keys together.
        // Before the first save, every flag stays false.
        if (PlayerPrefsExtension.HasKey(StaticData.kInvertXPlayerPrefsString))
        {
            m_XInverted = PlayerPrefsExtension.GetBool(StaticData.kInvertXPlayerPrefsString, false);
            m_YInverted = PlayerPrefsExtension.GetBool(StaticData.kInvertYPlayerPrefsString, false);
            m_leftHanded = PlayerPrefsExtension.GetBool(StaticData.kIsLeftHandedPrefsString, false);
        }

        // The sprites are set whether or not saved values exist, so the checkboxes match the
        // fields from the start.
        m_Xsprite.spriteName = m_XInverted ? OnSprite : OffSprite;
        m_Ysprite.spriteName = m_YInverted ? OnSprite : OffSprite;
        m_LeftHandedSprite.spriteName = m_leftHanded ? OnSprite : OffSprite;
    }

    void SaveSettings()
    {
        // Stored through PlayerPrefsExtension as ints, 1 for true and 0 for false.
        PlayerPrefsExtension.SetBool(StaticData.kInvertXPlayerPrefsString, m_XInverted);
        PlayerPrefsExtension.SetBool(StaticData.kInvertYPlayerPrefsString, m_YInverted);
        PlayerPrefsExtension.SetBool(StaticData.kIsLeftHandedPrefsString, m_leftHanded);
    }
}
