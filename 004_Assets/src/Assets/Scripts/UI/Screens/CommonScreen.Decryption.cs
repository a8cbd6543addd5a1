namespace Assets.Scripts.UI.Screens
{
    public partial class CommonScreen
    {
        /// <summary>The decryption screen's details, once the screen is loaded; else null.</summary>
        public DecryptionScreen.UIDecryptionScreenDetails DecryptionScreen
        {
            get { return m_mainScreen.ScreenManager.GetUIComponent<DecryptionScreen.UIDecryptionScreenDetails>(); }
        }
    }
}
