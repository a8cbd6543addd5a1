/*
 * Holds the localisation keys of fixed screen texts as constants. Each key is the class name, a
 * dot and the member name, so callers pass a key rather than text.
 */
namespace Assets.Scripts.UI.Screens
{
    /// <summary>The localisation keys of the texts the screens name in code.</summary>
    public static class StringTableId
    {
        /// <summary>
        /// PopupUtils shows a key that no localisation has as it stands, so a missing entry appears
        /// on screen as this literal string.
        /// </summary>
        public const string Cancel = "StringTableId.Cancel";
        public const string ConfirmButtonSell = "StringTableId.ConfirmButtonSell";
        public const string ConfirmExpentDeductOnly = "StringTableId.ConfirmExpentDeductOnly";
        public const string ConfirmExpentPurchaseSlots = "StringTableId.ConfirmExpentPurchaseSlots";
        public const string ConfirmExpentTitle = "StringTableId.ConfirmExpentTitle";
        public const string ConfirmSellDesc = "StringTableId.ConfirmSellDesc";
        public const string ConfirmSellTitle = "StringTableId.ConfirmSellTitle";
        public const string ConfirmWait = "StringTableId.ConfirmWait";
        /// <summary>
        /// Renaming a member without changing its value keeps the old key, because only the value
        /// decides which text is looked up.
        /// </summary>
        public const string CreateAccountScreenPlayerCardTitle = "StringTableId.CreateAccountScreenPlayerCardTitle";
        public const string CreateAccountScreenWritePlayerCard = "StringTableId.CreateAccountScreenWritePlayerCard";
        public const string FacebookFetchingName = "StringTableId.FacebookFetchingName";
        public const string FacebookFetchingUser = "StringTableId.FacebookFetchingUser";
        public const string FacebookLoading = "StringTableId.FacebookLoading";
        public const string FacebookLogin = "StringTableId.FacebookLogin";
        public const string FatalError = "StringTableId.FatalError";
        public const string FatalErrorLogin = "StringTableId.FatalErrorLogin";
        /// <summary>
        /// These values are compile-time constants that are copied into each caller when it is
        /// built, so changing one also needs its callers rebuilt.
        /// </summary>
        public const string InvalidName = "StringTableId.InvalidName";
        public const string InvalidNameNumberStart = "StringTableId.InvalidNameNumberStart";
        public const string InvalidNameTooLong = "StringTableId.InvalidNameTooLong";
        public const string InvalidNameUnderscoreStart = "StringTableId.InvalidNameUnderscoreStart";
        public const string NameInvalidCharacter = "StringTableId.NameInvalidCharacter";
        public const string NameNotAvailable = "StringTableId.NameNotAvailable";
        public const string Ok = "StringTableId.Ok";
        public const string UplayLoading = "StringTableId.UplayLoading";
    }
}
