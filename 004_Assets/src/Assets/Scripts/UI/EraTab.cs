/*
 * An era tab component linked to its era pin through the public m_correspondingPin field. It keeps
 * public lock and startup-selection flags and private references to its go button, images, lock
 * graphic, colour and scale tweens, screen and box collider.
 */
using UnityEngine;
using Assets.Scripts;
using AcierProtocol;

using Assets.Scripts.UI.Localization;
using Assets.Scripts.UI.ScreenManager;
using Assets.Scripts.UI.State;
using Assets.Scripts.UI.State.MissionSelection;

namespace Assets.Scripts.UI {
	public class EraTab : MonoBehaviour {

		#region member variables
		/// <summary>
		/// This link and EraPinData.CorresPondingTab are separate fields; assigning one leaves the
		/// other unchanged.
		/// </summary>
		public EraPinData m_correspondingPin;
		GameObject goButton;
		UITexture image;
		UITexture m_image;
		public bool Locked;
		GameObject m_lockGraphic;
		public bool selectedOnStartUp;
		TweenColor m_imageTween;
		TweenScale m_scaleTween;
		UIScreen m_screen;
		BoxCollider m_boxCollider;
		#endregion
		
		#region internal methods
		
		void Start() {
		}

		void Init() {
		}

		void OnDestroy() {
		}

		void UpdateTab() {
		}

		#endregion
		
		#region Tab de/activation control
		
		/// <summary>
		/// Public, so the tab's pin or a manager can switch it on from outside.
		/// </summary>
		public void GetActivated() {
		}

		public void GetDeActivated() {
		}

		#endregion
		
		#region Animations
		
		void ActivationAnimation() {
		}

		void DeActivationAnimation() {
		}
		#endregion
	}
}
