/*
 * Keeps outline and main-character visibility as static state shared by the whole program, behind
 * public enable, disable and visibility calls.
 */
using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Logic.StateMachines;
using SharedBaseLib;

namespace Assets.Scripts.Mission.Logic
{
    public static class AssassinRendering
    {
        /// <summary>
        /// Held as an integer count rather than a flag, starting at 0.
        /// </summary>
        private static int m_outlineDeactivateCount = 0;

        public static void DisableOutline()
        {
        }

        public static void EnableOutline()
        {
        }

        private static void ToggleOutline(bool _enable)
        {
        }

        /// <summary>
        /// Starts false until a visibility call changes it.
        /// </summary>
        private static bool ms_mainCharacterVisible = false;

        public static void ToggleVisible(bool _visible)
        {
        }
    }
}
