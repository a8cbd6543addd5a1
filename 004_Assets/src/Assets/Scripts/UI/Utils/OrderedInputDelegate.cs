/*
 * Component storing seven EventDelegate arrays, one per input event kind, with NGUI handlers for
 * click, hover, press and select, and a helper taking a delegate array.
 */
using UnityEngine;
using System;

namespace Assets.Scripts.UI.Utils
{
	public class OrderedInputDelegate : MonoBehaviour
	{
		/// <summary>
		/// HideInInspector keeps these serialized with the object but out of the default inspector.
		/// </summary>
		[SerializeField]
		[HideInInspector]
		public EventDelegate[] onClickDelegates;

		[SerializeField]
		[HideInInspector]
		public EventDelegate[] onPointOverDelegates;

		[HideInInspector]
		[SerializeField]
		public EventDelegate[] onPointOutDelegates;

		[SerializeField]
		[HideInInspector]
		public EventDelegate[] onPressDelegates;

		[SerializeField]
		[HideInInspector]
		public EventDelegate[] onReleaseDelegates;

		[SerializeField]
		[HideInInspector]
		public EventDelegate[] onSelectDelegates;

		[HideInInspector]
		[SerializeField]
		public EventDelegate[] onDeselectDelegates;

		/// <summary>
		/// These handlers are found by method name, so renaming them stops them being called.
		/// </summary>
		private void OnClick()
		{
		}

		private void OnHover( Boolean _isHover )
		{
		}

		private void OnPress( Boolean _isPressed )
		{
		}

		private void OnSelect( Boolean _isSelected )
		{
		}

		private void ExecuteDelegates( EventDelegate[] _delegates )
		{
		}
	}
}
