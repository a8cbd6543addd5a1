/*
 * Colours the notoriety bar by alert level: dark red in HotZone, grey when Alerted and blue
 * otherwise. It fills the bar from a percentage value.
 */
using UnityEngine;
using AcierProtocol;

namespace Assets.Scripts.UI.Ingame.Behaviours
{
	public class UINotorietyBarBehaviour : MonoBehaviour
    {
        public UIPanel Panel;
        public UISprite NotorietyBar;

        public void SetNotoriety(int _notoriety100, EAlertLevel _currentAlertLevel)
        {
            switch(_currentAlertLevel)
            {
                case EAlertLevel.HotZone:
                    NotorietyBar.color = new Color(0.51f, 0.051f, 0.051f, 1f);
                    break;

                case EAlertLevel.Alerted:
                    NotorietyBar.color = new Color(0.7f, 0.7f, 0.7f, 1);
                    break;

                default:
                    NotorietyBar.color = new Color(0.19f,0.49f,0.74f ,1f);
                    break;
            }

            // The percentage is scaled by 0.01 and clamped to 0..1, so 75 gives 0.75, 150 gives 1
            // and -5 gives 0.
            NotorietyBar.fillAmount = Mathf.Clamp(_notoriety100 * 0.01f, 0f, 1f);
        }

        public void Exclude()
        {
            // Exclude fades the panel through its alpha, while SetVisibility enables or disables
            // the panel. The two settings are independent of each other.
            Panel.alpha = 0.0f;
        }

		public void SetVisibility(bool _visible)
		{
			Panel.enabled = _visible;
		}
    }
}
