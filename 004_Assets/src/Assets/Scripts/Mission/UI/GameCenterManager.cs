// Plain stand-in for the game's own GameCenterManager (its wrapper of the GameCenter SDK, which is not part of this
// build): the list of the achievements it reports, by which the achievement skill effect names its achievement.
namespace Assets.Scripts.Mission.UI
{
    public static class GameCenterManager
    {
        /// <summary>
        /// The achievements reported to GameCenter.
        /// </summary>
        public enum AchievementsList
        {
        }
    }
}
