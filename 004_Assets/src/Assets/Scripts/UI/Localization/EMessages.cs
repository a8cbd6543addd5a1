namespace Assets.Scripts.UI.Localization
{
    /// <summary>The titles and texts of the popup messages; each is localised under "EMessages.{name}".</summary>
    public enum EMessages
    {
        /// <summary>
        /// The member names are part of the localisation keys, so renaming one loses its text.
        /// </summary>
        Popup_Title_Error_Generic,
        Popup_Description_Generic_Friend,
        Popup_Title_Info_RemoveFriend,
        Popup_Description_Info_RemoveFriend,
    }
}
