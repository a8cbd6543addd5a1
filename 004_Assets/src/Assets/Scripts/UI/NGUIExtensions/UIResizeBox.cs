using System.Collections.Generic;
using UnityEngine;

namespace Assets.Scripts.UI.NGUIExtensions
{
	/// <summary>
	/// Resizes it's children widgets.
	/// </summary>
	[AddComponentMenu("NGUI/Interaction/Resize Box")]
	public class UIResizeBox : MonoBehaviour
	{
		/// <summary>
		/// How the box is updated..
		/// </summary>
		[SerializeField] private EUpdateType m_updateType = EUpdateType.All;

		/// <summary>
		/// The target, x = hight or width takes only it's value not depending on the container 
		/// </summary>
		[SerializeField] private Transform m_target;

		/// <summary>
		/// The widgets that should be updated. E.g. Sliced Sprites..
		/// </summary>
		[SerializeField] private UIWidget[] m_updateList;

		/// <summary>
		/// The listener we send when we have resized.
		/// </summary>
		public List<EventDelegate> OnResized;

		/// <summary>
		/// The rects the box's left and right sides are anchored to (none: the box keeps its own).
		/// </summary>
		public UIRect m_leftSide;
		public UIRect m_rightSide;


		/// <summary>
		/// Private and not serialized, so it is false after every load.
		/// </summary>
		private bool m_resize = false;

		/// <summary>
		/// Resizes this instance.
		/// </summary>
		[ContextMenu("Execute")]
		public void Resize()
        {
        }

        /// <summary>
        /// Start this instance.
        /// </summary>
        private void Start()
        {
        }

        /// <summary>
        /// Raises the destroy event.
        /// </summary>
        private void OnDestroy()
        {
        }

        /// <summary>
        /// Update this instance.
        /// </summary>
        private void Update()
        {
        }

        /// <summary>
        /// Readonly, so the same list instance serves the component for its whole life.
        /// </summary>
        private readonly List<Transform> m_children = new List<Transform>();
        private void RepositionChildren(List<Transform> _children)
        {
        }

        private void UpdateTagetsSize(Vector2 _size, UIWidget _target)
        {
        }

        /// <summary>
        /// Late update.
        /// </summary>
        private void LateUpdate()
        {
        }

		#region Property
		/// <summary>
		/// Write-only: callers can set it but never read it back.
		/// </summary>
		public bool ResizeNow {
			set {
			}
		}
		#endregion

		#region Enums
		/// <summary>
		/// used to decide if the container should resize it's height, width or nothing
		/// </summary>
		public enum EUpdateType
		{
			/// <summary>
			/// Update both directions
			/// </summary>
			All,
			/// <summary>
			/// update horzonttal
			/// </summary>
			WidthOnly,
			/// <summary>
			/// update vertical
			/// </summary>
			HeightOnly,
		}
		#endregion
	}
}
