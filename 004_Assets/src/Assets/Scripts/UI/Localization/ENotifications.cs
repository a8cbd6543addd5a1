namespace Assets.Scripts.UI.Localization
{
    /// <summary>The titles and texts of the notifications; each is localised under "ENotifications.{name}".</summary>
    public enum ENotifications
    {
        /// <summary>
        /// The member names are part of the localisation keys, so renaming one loses its text.
        /// </summary>
        Notify_Title_Generic,
        Notify_Description_Generic_Friend,
        Notify_Title_Error,
        Notify_Description_Error,
    }
}
