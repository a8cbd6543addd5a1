// Plain stand-in for the game's STAMapper, its mapping of the player's id for the tracking service (not part of this
// build): it keeps the id it was given, and sends it nowhere.
namespace Assets.Scripts.UI.Screens
{
    public static class STAMapper
    {
        private static string s_userId;

        /// <summary>Maps the tracking to the player of this id.</summary>
        public static void UpdateMapping(string _userId)
        {
            s_userId = _userId;
        }
    }
}
