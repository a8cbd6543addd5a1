using Assets.Scripts.UI.Localization;
using UnityEngine;

namespace Assets.Scripts.UI.NGUIExtensions
{
	/// <summary>
	/// Little extension for opening urls
	/// </summary>
	[AddComponentMenu("NGUI/Interaction/URL Opener")]
	public class UIURLOpener : MonoBehaviour
	{
		/// <summary>
		/// The URL that will be opened
		/// </summary>
		[SerializeField] private string m_URL;

		#region Property
		/// <summary>
		/// Setter for the URL..
		/// </summary>
		public string URL { set {; } }
		#endregion

		#region NGUI

		/// <summary>
		/// Clicked Event from NGUI
		/// </summary>
		void OnClick()
		{
        }
		#endregion
	}
}
