/*
 * Component holding a slerp tween, a portrait texture, two Animation components and two
 * GameObjects, all set in the inspector; StartAnimation takes a start and an end target, and calls
 * to its methods change no state.
 */
using UnityEngine;
using Assets.Scripts.UI.NGUIExtensions.Tweens;
using AcierProtocol;

namespace Assets.Scripts.UI.Behaviours {
	public class UIRecivedItem : MonoBehaviour {
		#region inspector variables
		[SerializeField]
		private BBTweenSlerp	m_slerpTween						= null;
		[SerializeField]
		private UIPortraitTexture	m_itemTexture						= null;
		[SerializeField]
		private UnityEngine.Animation	m_animationFollow					= null;
		[SerializeField]
		private UnityEngine.Animation	m_animationArrived				= null;
		[SerializeField]
		private GameObject	m_itemFollow								= null;
		[SerializeField]
		private GameObject	m_itemArrived							= null;
		#endregion
		#region public member functions

		public void DeactivateAnimation() {
		}

		/// <summary>
		/// Two overloads: one accepts a ShopBundle, the other a UIPortraitTexture.
		/// </summary>
		public void SetPortraitData(ShopBundle _shopBundle) {
		}

		public void SetPortraitData(UIPortraitTexture _texture) {
		}

		public void StartAnimation(GameObject _startTarget, GameObject _endTarget) {
		}
		#endregion
		#region private member functions

		void Awake() {
		}

		void StartItemMoveTween() {
		}

		void StartAppearAnimation() {
		}

		void OnTweenFinished() {
		}
		#endregion
	}
}
