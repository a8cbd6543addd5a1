/*
 * Keeps an ordered list of AssassinHandle and the index of the one shown, and moves that index on
 * next and previous button clicks and on swipes. UpdateSelection asks onSelectionInput for
 * permission, steps by one, stops at the ends or wraps when Wrapped is set, and then raises
 * onSelectionChanged. Setting List or Index through their properties, as Init does, refreshes the
 * page indicator and the buttons but raises no event. Drags are forwarded to onDrag with the x
 * delta negated, but only when onSelectionInput allows that direction.
 */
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

		/// <summary>
		/// Returning false vetoes the move in that direction.
		/// </summary>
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
				m_navigationButtonsEnabled = value;
				UpdateButtons();
			}
		}

		/// <summary>The index of the assassin shown in the list.</summary>
		public int Index
		{
			get
			{
				return m_current;
			}
			// Stores the value without a range check; UIAssassinSelectionHelper treats an index
			// past the end as no handle.
			set
			{
				m_current = value;
				UpdateIndicator(m_current);
				UpdateButtons();
			}
		}

		public List<AssassinHandle> List
		{
			get
			{
				return m_list;
			}
			set
			{
				m_list = value;
				UpdateButtons();
			}
		}

		#endregion

		/// <summary>Shows the list from the assassin of the index.</summary>
		public void Init(List<AssassinHandle> _list, int _index)
		{
			// List is set first so that UpdateIndicator, run by the Index setter, sees the new
			// count.
			List = _list;
			Index = _index;
		}

		public void Clear()
		{
			m_list = null;
			m_current = 0;
			UpdateButtons();
		}

		#region MonoBehaviour
		void Awake()
		{
			if (NextButton != null)
				EventDelegate.Add(NextButton.onClick, OnNext);
			if (PreviousButton != null)
				EventDelegate.Add(PreviousButton.onClick, OnPrevious);
		}

		void OnEnable()
		{
			UpdateButtons();
		}

		void OnDisable()
		{
		}

		/// <summary>
		/// A leftward swipe (negative x) shows the next assassin and a rightward swipe the previous
		/// one; swipes that were drags, and a zero x, are ignored.
		/// </summary>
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

		/// <summary>
		/// UpdateSelection proceeds when onSelectionInput has no subscriber, but a drag is
		/// forwarded only when a subscriber allows the direction.
		/// </summary>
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
			UpdateSelection(EDrirection.Left);
		}

		void OnNext()
		{
			UpdateSelection(EDrirection.Right);
		}
		#endregion

		/// <summary>Shows the next (right) or previous (left) assassin, if the listener lets it; wraps round when the list does.</summary>
		void UpdateSelection(EDrirection _direction) 
		{
			if (m_list == null || m_list.Count == 0)
				return;
			if (onSelectionInput != null && !onSelectionInput(_direction))
				return;
			// With 3 handles and Wrapped set, Right from index 2 gives (3 + 3) % 3 = 0, and Left
			// from 0 gives (-1 + 3) % 3 = 2. Without wrapping, both stop without an event.
			int next = m_current + (_direction == EDrirection.Right ? 1 : -1);
			if (next < 0 || next >= m_list.Count)
			{
				if (!Wrapped)
					return;
				next = (next + m_list.Count) % m_list.Count;
			}
			Index = next;
			if (onSelectionChanged != null)
				onSelectionChanged();
		}

		void UpdateIndicator(int _index)
		{
			if (m_pageIndicator != null && m_list != null)
				m_pageIndicator.SelectPage(_index, m_list.Count);
		}

		/// <summary>The navigation buttons show when enabled, each while there is an assassin in its direction.</summary>
		void UpdateButtons()
		{
			// Example, unwrapped with 3 handles at index 2: Next hides and Previous shows. When
			// wrapped, both show once there are 2 or more handles; with navigation disabled, both
			// hide.
			int count = m_list != null ? m_list.Count : 0;
			if (NextButton != null)
				NextButton.gameObject.SetActive(m_navigationButtonsEnabled && (Wrapped ? count > 1 : m_current < count - 1));
			if (PreviousButton != null)
				PreviousButton.gameObject.SetActive(m_navigationButtonsEnabled && (Wrapped ? count > 1 : m_current > 0));
		}
	}
}
