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
    }
}
