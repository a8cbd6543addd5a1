/*
 * Shared UI limits: skill level cap 5, profile and assassin name caps of 16 and 20 characters, and
 * assassin level cap 30.
 */
namespace Assets.Scripts.UI.Utils {
    public static class UIConstants {
        public const int MAX_SKILL_LEVEL = 5;
        public const int PROFILE_NAME_CHARACTER_CAP = 16;
        public const int ASSASSIN_NAME_CHARACTER_CAP = 20;
        public const int ASSASSIN_MAX_LEVEL = 30;
    }
}
