using UnityEngine;

/// <summary>
/// Hashes of the animator states that the animation states wait for, by their path in the player's animator controller.
/// </summary>
public static class HashList
{
    public static class MainStateMachine
    {
        private const string PATH = "Base Layer.MainStateMachine.";

        public static class HideoutHide
        {
            public static readonly int Enter = Animator.StringToHash(PATH + "HideoutHide.Enter");
        }

        public static class PlayerBenchSit
        {
            public static readonly int Enter = Animator.StringToHash(PATH + "PlayerBenchSit.Enter");
        }

        public static class PlayerLootChest
        {
            public static readonly int Enter = Animator.StringToHash(PATH + "PlayerLootChest.Enter");
        }

        public static class PlayerPushTarget
        {
            public static readonly int Enter = Animator.StringToHash(PATH + "PlayerPushTarget.Enter");
        }

        public static class SmokeBomb
        {
            public static readonly int Enter = Animator.StringToHash(PATH + "SmokeBomb.Enter");
        }
    }
}
