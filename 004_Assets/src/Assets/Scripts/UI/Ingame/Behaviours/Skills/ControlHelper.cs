using Assets.Scripts.UI.ScreenManager;
using UnityEngine;

namespace Assets.Scripts.UI.Ingame.Behaviours.Skills
{
    /// <summary>
    /// Reads the player's touches on the HUD's controls.
    /// </summary>
    public static class ControlHelper
    {
        /// <summary>
        /// Where a touch falls on the skill wheel: _distance is its distance from the wheel's centre (the screen's),
        /// as a part of the wheel's radius (half the screen's height), or that part of a turn around the centre when
        /// _asAngle; gives whether a popup covers the wheel.
        /// </summary>
        public static bool GetWheelAngle(Vector2 _position, bool _asAngle, out float _distance)
        {
            Vector2 fromCentre = _position - new Vector2(Screen.width * 0.5f, Screen.height * 0.5f);
            _distance = _asAngle ? Mathf.Repeat(Mathf.Atan2(fromCentre.y, fromCentre.x) / (2.0f * Mathf.PI), 1.0f) : fromCentre.magnitude / (Screen.height * 0.5f);
            return UIScreenManager.IsAvailable && UIScreenManager.Instance.CurrentPopup != null;
        }
    }
}
