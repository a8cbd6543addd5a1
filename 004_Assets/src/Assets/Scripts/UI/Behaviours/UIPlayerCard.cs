/*
 * Component for a card, with inspector references to a light, a UIRoot, position and rotation
 * tweens, a default and a confirm Transform, an Animator and an off-screen x value, plus a public
 * PlayerIdCard. Its position, rotation, tween and visibility methods take EPositionType values or
 * vectors and change no state.
 */
using Assets.Scripts.UI.NGUIExtensions.Tweens;
using UnityEngine;


namespace Assets.Scripts.UI.Behaviours {
	public class UIPlayerCard : MonoBehaviour {
		/// <summary>
		/// Members are numbered from 0 in order: Default is 0, CreateAccountAccept 1, OffScreenLeft
		/// 2 and OffScreenRight 3.
		/// </summary>
		public enum EPositionType {
			Default,
			CreateAccountAccept,

			OffScreenLeft,
			OffScreenRight,
		}

		#region inspector variables

		[SerializeField]
		private Light					m_cardLight			= null;
		
		[SerializeField]
		private UIRoot					m_root				= null;

		[SerializeField]
		private BBTweenPosition		m_positionTween		= null;

		[SerializeField]
		private BBTweenRotation		m_rotationTween		= null;
		
		[SerializeField]
		private Transform				m_defaultTrans		= null;

		[SerializeField]
		private Transform				m_confirmTrans		= null;
		
		[SerializeField]
		private Animator				m_animator			= null;

		[SerializeField]
		private float					m_offScreenX		= 0f;

		#endregion

		#region private member variables
		
		private bool m_faceFront;

		private EPositionType m_positionType;

		/// <summary>
		/// Hashed once when the class is initialised, so Animator triggers can be set by int id.
		/// </summary>
		private static readonly int TriggerTurnBack = Animator.StringToHash("Back");
		private static readonly int TriggerTurnFront = Animator.StringToHash("Front");

		#endregion
		
		public PlayerIdCard Card;
		
		void OnEnable() {
		}

		void OnDisable() {
		}

		void OnCardClicked(GameObject _go) {
		}

		public void SetVisibilityByScreen()
		{
		}

		public void SetVisibility(bool _show)
		{
		}
		
		public void SetPosition(EPositionType _type)
		{
		}

		public void SetRotation(EPositionType _type)
		{
		}
		
		public void Tween(EPositionType _from, EPositionType _to)
		{
		}

		private void TweenPosition(Vector3 _from, Vector3 _to)
		{
		}

		private void TweenRotation(Vector3 _from, Vector3 _to)
		{
		}
	}
}
