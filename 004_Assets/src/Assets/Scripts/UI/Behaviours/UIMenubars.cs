/*
 * Component with inspector references to a top and a bottom bar GameObject and a private
 * TweenHandler field; calls to Show, Hide or Exclude change no state.
 */
using Assets.Scripts.UI.ScreenManager;
using Assets.Scripts.UI.TweenHandling;
using UnityEngine;

namespace Assets.Scripts.UI.Behaviours {
	public class UIMenubars : MonoBehaviour {
		#region inspector variables

		[SerializeField]
		private GameObject m_topBar = null;
		[SerializeField]
		private GameObject m_bottomBar = null;
		#endregion
		#region private variables

		private TweenHandler m_tweenHandler = null;
		#endregion
		#region public functions

		public void Show() {

		}

		public void Hide() {

		}

		public void Exclude() {

		}
		#endregion
		#region private functions

		void Awake() {
		}
		#endregion
	}
}
