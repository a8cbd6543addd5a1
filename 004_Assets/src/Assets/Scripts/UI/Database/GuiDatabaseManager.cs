using Assets.Scripts.UI.State;

namespace Assets.Scripts.UI.Database
{
    /// <summary>
    /// The game tables of the UI.
    /// </summary>
    public static class GuiDatabaseManager
    {
        private static readonly TemplateManager s_templateManager = new TemplateManager();

        /// <summary>
        /// The statics (game tables) the server sent.
        /// </summary>
        public static TemplateManager TemplateManager
        {
            get { return s_templateManager; }
        }

        /// <summary>
        /// The text of a key of a localisation table in the current language (the key's id is the name "table.key").
        /// </summary>
        public static string GetLocalization(string _table, string _key)
        {
            return new Localization.StringId(_table + "." + _key).GetLocalizedString();
        }
    }
}
