/*
 * Component with inspector references to a forward and a reverse TweenHandler and a UIToggle, plus
 * a duration and a private TweenScale field; its Unity messages and toggle handlers change no
 * state.
 */
using UnityEngine;
using Assets.Scripts.UI.TweenHandling;

namespace Assets.Scripts.UI.Behaviours {
	public class UITweenToggle : MonoBehaviour {
		#region inspector variables
		[SerializeField]
		private TweenHandler m_tweenHandlerForward					= null;
		[SerializeField]
		private TweenHandler m_tweenHandlerReverse					= null;
		[SerializeField]
		private UIToggle m_toggle									= null;
		/// <summary>
		/// 0.2 unless the inspector overrides it.
		/// </summary>
		[SerializeField]
		private float m_duration									= 0.2f;
		#endregion
		#region private variables
		private TweenScale m_tweenScale								= null;
		#endregion
		#region private member functions
		void Awake() {
		}

		void OnEnable() {
		}

		void OnDisable() {
		}

		void OnDestroy() {
		}

		void EnableListeners() {
		}

		void DisableListeners() {
		}

		void OnToggle() {
		}

		void PlayForward() {
		}

		void PlayBackwards() {
		}
		#endregion
	}
}
