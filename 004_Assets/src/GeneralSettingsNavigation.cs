/*
 * Drives the general settings screen. The back button returns to the previous screen, and a button
 * toggles the local player's notifications. A checkbox sprite mirrors the setting at Start and
 * after each toggle.
 */
using Assets.Scripts.UI.NGUIExtensions;
using Assets.Scripts.UI.ScreenManager;
using Assets.Scripts.UI.EnvironmentBridge;
using UnityEngine;

public class GeneralSettingsNavigation : MonoBehaviour
{
    [SerializeField]
    private UIButton m_backButton;

    [SerializeField]
    private UIButton m_notificationsTrigger;

    [SerializeField]
    private UIScreen m_Screen;

    [SerializeField]
    private UISprite m_checkBox;

    private string m_onSprite = "option_checkbox_on";
    private string m_offSprite = "option_checkbox_off";

    void Start()
    {
        m_backButton.SafeAddOnClickDelegate(GoBackToPreviousScreen);

        m_notificationsTrigger.SafeAddOnClickDelegate(TriggerNotifications);

        m_checkBox.spriteName = MainEntryPoint.Instance.LocalPlayer.NotificationsEnabled ? m_onSprite : m_offSprite;
    }

    void OnDestroy()
    {
        m_backButton.SafeRemoveOnClickDelegate(GoBackToPreviousScreen);
    }

    void GoBackToPreviousScreen()
    {
        UIScreenManager.Instance.GoToPreviousScreen();
    }

    void TriggerNotifications()
    {
        // The globe's current pin is saved before the toggle and reapplied with SetPin(_pin, true)
        // right after, so the globe ends on the same pin.
        EarthSpinManager.EPin _pin = MainEntryPoint.Instance.EarthSpinMgr.CurrentPin;

        MainEntryPoint.Instance.ToggleNotifications();

        MainEntryPoint.Instance.EarthSpinMgr.SetPin(_pin, true);

        // Read back from the player rather than flipped locally, so the checkbox shows whatever
        // ToggleNotifications actually set.
        m_checkBox.spriteName = MainEntryPoint.Instance.LocalPlayer.NotificationsEnabled ? m_onSprite : m_offSprite;
    }
}
