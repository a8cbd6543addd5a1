/*
 * Component with inspector references to two UILabels, a UITexture and an Animation; ShowPopUp
 * takes a Database GameID, and Start, OnDestroy and ShowPopUp are private and change no state.
 */
using UnityEngine;

namespace Assets.Scripts.UI {
	public class CodexNavigationPopupIngame : MonoBehaviour {

		#region private inspector variables

		[SerializeField]
		private	UILabel				m_notificationType = null;
		[SerializeField]
		private	UILabel				m_codexEntryName = null;
		[SerializeField]
		private	UITexture			m_codexThumbnail = null;
		[SerializeField]
		private	UnityEngine.Animation			m_animationClip = null;

		#endregion
		
		#region public member functions
		
		void Start()
		{
		}
		
		void OnDestroy()
		{
		}
		
		void ShowPopUp(global::Database.GameID _gameID)
		{
		}
		
		#endregion
	}
}
