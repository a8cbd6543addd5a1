/// <summary>
/// The notifications the menus show on their buttons (e.g. new items in the inventory).
/// </summary>
public class NotificationManager
{
    private static NotificationManager s_instance;

    /// <summary>
    /// Created on first access and kept from then on; every caller shares that one manager.
    /// </summary>
    public static NotificationManager Instance
    {
        get
        {
            if (s_instance == null)
            {
                s_instance = new NotificationManager();
            }
            return s_instance;
        }
    }

    /// <summary> True while the inventory holds items the player has not looked at. </summary>
    public bool DisplayInventoryNotification { get; set; }

    /// <summary> A mission has started running. </summary>
    public static void NotifyMissionStart()
    {
        UnityEngine.Debug.Log("Mission started");
    }
}
