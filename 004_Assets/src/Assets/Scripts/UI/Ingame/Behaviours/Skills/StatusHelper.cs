using Assets.Scripts.Mission.UI;
using Assets.Scripts.Mission.UI.LogicInterface;
using Assets.Scripts.Mission.Utilities;

namespace Assets.Scripts.UI.Ingame.Behaviours.Skills
{
    /// <summary>
    /// Reads the player's skill status from the logic for the skill buttons.
    /// </summary>
    public static class StatusHelper
    {
        /// <summary>
        /// The share of the flee skill's cooldown still to run: 1 when it starts, 0 when the skill is ready again.
        /// </summary>
        public static float FleeCooldown()
        {
            ILogicInterface logic = UiMain.Instance.LogicInterface;
            if (logic == null)
            {
                return 0f;
            }

            Enum<SkillTypes> flee = new Enum<SkillTypes>(SkillTypes.Flee_From_Combat);
            int duration = logic.GetCoolDownDuration(flee);
            if (duration <= 0)
            {
                return 0f;
            }

            float remaining = logic.GetCoolDownEnd(flee) - (logic.GameTurn + logic.GameTurnProgress);
            return UnityEngine.Mathf.Clamp01(remaining / duration);
        }
    }
}
