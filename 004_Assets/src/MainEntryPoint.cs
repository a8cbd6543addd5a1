using Assets.Scripts.UI.EnvironmentBridge;
using UnityEngine;

/// <summary>
/// The hub's entry point as the option menus reach it: the globe of the environment bridge and the local
/// player's settings.
/// </summary>
public class MainEntryPoint
{
    /// <summary>
    /// The PlayerPrefs key. Renaming it loses every stored choice.
    /// </summary>
    private const string NotificationsEnabledPref = "Options.NotificationsEnabled";

    private static MainEntryPoint s_instance;

    private readonly LocalPlayerSettings m_localPlayer = new LocalPlayerSettings();

    public static MainEntryPoint Instance
    {
        // Made on first access.
        get { return s_instance ?? (s_instance = new MainEntryPoint()); }
    }

    /// <summary>The settings of the player on this device.</summary>
    public class LocalPlayerSettings
    {
        /// <summary>Whether the game sends the player push notifications (on until turned off).</summary>
        public bool NotificationsEnabled
        {
            // A default of 1 means notifications are on until turned off. Any nonzero value counts
            // as on.
            get { return PlayerPrefs.GetInt(NotificationsEnabledPref, 1) != 0; }
            set { PlayerPrefs.SetInt(NotificationsEnabledPref, value ? 1 : 0); }
        }
    }

    public LocalPlayerSettings LocalPlayer
    {
        get { return m_localPlayer; }
    }

    /// <summary>The globe of the hub.</summary>
    public EarthSpinManager EarthSpinMgr
    {
        get { return EnvironmentBridgeMain.Instance.EarthSpinManager; }
    }

    /// <summary>Turns the push notifications on or off, and registers or deregisters the device for them.</summary>
    public void ToggleNotifications()
    {
        // Flips the stored value. The lines below read the new value back.
        m_localPlayer.NotificationsEnabled = !m_localPlayer.NotificationsEnabled;
        PushNotificationsProvider.pushEnabled = m_localPlayer.NotificationsEnabled;

        // Registration follows the new value, so the device's registration matches the setting.
        if (m_localPlayer.NotificationsEnabled)
            PushNotificationsProvider.RegisterToPushNotifications();
        else
            PushNotificationsProvider.DeregisterFromPushNotifications();
    }
}
