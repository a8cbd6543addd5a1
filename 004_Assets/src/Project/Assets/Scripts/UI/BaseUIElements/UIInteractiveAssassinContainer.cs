using UnityEngine;
using System;
using System.Collections.Generic;
using Assets.Scripts.Mission.UI.LogicInterface;
using Assets.Scripts.UI.NGUIExtensions.Swiper;

namespace Assets.Scripts.UI.Behaviours {
	public partial class UIInteractiveAssassinContainer : MonoBehaviour {

		public enum EDrirection {
			Left,
			Right
		}

		public delegate void SelectionChangedHandler ();

		public delegate bool SelectionInputHandler (EDrirection _direction);

		[SerializeField]
		UIPageIndicator m_pageIndicator = null;

		[SerializeField]
		Utils.UIGestureRecogniser GestureRecogniser = null;

		[SerializeField]
		UIButton NextButton = null;

		[SerializeField]
		UIButton PreviousButton = null;

		[SerializeField]
		private bool Wrapped = false;

		#region Class Variables
		private List<AssassinHandle> m_list;

		private int					m_current					= 0;

		private bool 				m_navigationButtonsEnabled	= false;
		#endregion

		#region Events
		public event SelectionInputHandler onSelectionInput;
		public event SelectionChangedHandler onSelectionChanged;
		public event DragHandler onDrag;
		#endregion

		#region Properties

		public bool NavigationButtonsEnabled
		{
			set
			{
			}
		}

		public int Index
		{
			set
			{
			}
		}

		public List<AssassinHandle> List
		{
			set
			{
			}
		}

		#endregion

		public void Init(List<AssassinHandle> _list, int _index)
		{
		}

		public void Clear()
		{
		}

		#region MonoBehaviour
		void Awake()
		{
		}

		void OnEnable()
		{
		}

		void OnDisable()
		{
		}

		void OnSwipe(Vector2 _delta, bool _wasDragging) {
			if(_delta.x < 0)
			{
				if(!_wasDragging){
					OnNext();
				}
			}
			else if(_delta.x > 0)
			{
				if(!_wasDragging){
					OnPrevious();
				}
			}
		}

		void OnDrag(Vector2 _delta) {
			if(_delta.x > 0)
			{
				if(onSelectionInput != null && onSelectionInput(EDrirection.Left))
				{
					if(onDrag != null)
					{
						onDrag(-_delta.x);
					}
				}
			}
			else if(_delta.x < 0)
			{
				if(onSelectionInput != null && onSelectionInput(EDrirection.Right))
				{
					if(onDrag != null)
					{
						onDrag(-_delta.x);
					}
				}
			}
		}
		#endregion
		#region Event Handler
		void OnPrevious()
		{
		}

		void OnNext()
		{
		}
		#endregion

		void UpdateSelection(EDrirection _direction) 
		{
		}

		void UpdateIndicator(int _index)
		{
		}

		void UpdateButtons()
		{
		}
	}
}
