/*
 * Component with one inspector-set UISprite for a codex marker; ToggleCodexMarker takes a Database
 * GameID, and none of its methods changes state.
 */
using UnityEngine;
using AcierProtocol;
using Assets.Scripts.Database;
using Assets.Scripts.UI.NGUIExtensions.Tweens;
using global::Database;

namespace Assets.Scripts.UI
{
	public class ButtonNotificationManager : MonoBehaviour {
		#region inspector variables
		[SerializeField]
		private UISprite m_codexMarker 			= null;
		#endregion

		void Start()
		{
		}

		void OnDestroy()
		{
		}

		void ToggleCodexMarker(global::Database.GameID _gameID)
		{
		}

		void DisplayUpdate()
		{
		}

		void ShowSprite() {
		}

		void HideSprite() {
		}
	}
}
