/*
 * Builds one shared provider when the class is first used; its single UIInGameLanguage then serves
 * every in-game text lookup made through Provider.
 */
namespace Assets.Scripts.UI.Ingame
{
    /// <summary>
    /// The resources the in-game UI queries: its texts.
    /// </summary>
    public class QueryResource
    {
        private static readonly QueryResource s_provider = new QueryResource();

        private readonly UIInGameLanguage m_inGameLanguage = new UIInGameLanguage();

        public static QueryResource Provider
        {
            get { return s_provider; }
        }

        public UIInGameLanguage InGameLanguage
        {
            get { return m_inGameLanguage; }
        }
    }
}
