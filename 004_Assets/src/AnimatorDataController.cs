/*
 * MonoBehaviour that sits beside an Animator, which RequireComponent adds when the controller is
 * added, and holds event data from an AnimatorDataIndex and the means to fire it to
 * IAnimatorEventListeners. It keeps arrays of current and next StateData, animator state infos,
 * clip infos and refresh flags. StateData tracks a layer, a state hash, time, loop counts and
 * length, and collects BlendedEvents, which copy an AnimatorData.Event and add a weight and a
 * fired flag. Listeners live in m_eventListeners, which the add and remove methods manage.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[RequireComponent(typeof(Animator))]
public class AnimatorDataController : MonoBehaviour
{
	private struct StateData
	{
		private int m_layer;

		private int m_nameHash;

		private float m_curTime;

		private int m_curLoop;

		private int m_lastLoop;

		private float m_length;

		private readonly List<BlendedEvent> m_currentEventIndex;

		private readonly List<BlendedEvent> m_currentEvents;

		private readonly List<BlendedEvent> m_collectedEvents;

		public static readonly StateData Invalid;

		private StateData(int _layer, UnityEngine.AnimatorStateInfo _state, UnityEngine.AnimationInfo[] _animations, AnimatorDataController _controller)
		{
		}

		static StateData()
		{
		}

		public void UpdateData(UnityEngine.AnimatorStateInfo _state, UnityEngine.AnimationInfo[] _animations, AnimatorDataController _controller)
		{
		}

		public void UpdateAsPrevious(AnimatorDataController _controller)
		{
		}

		private void ProcessEvents(AnimatorDataController _controller)
		{
		}

		private void UpdateCurrentEvents()
		{
		}

		private void ResetCollectedEvents()
		{
		}
	}

	private class BlendedEvent : IComparable<BlendedEvent>
	{
		public float m_time;

		public float m_weight;

		public AnimatorEventType m_type;

		public int m_blendID;

		public bool m_fired;

		public bool m_OneTimeEvent;

		public UnityEngine.Object m_payload;

		public float m_bestWeight;

		public BlendedEvent(AnimatorData.Event _e)
		{
		}

		public BlendedEvent(BlendedEvent _e)
		{
		}

		/// <summary> Events are ordered by their time in the motion. </summary>
		public int CompareTo(BlendedEvent _other)
		{
			return m_time.CompareTo(_other.m_time);
		}
	}

	[SerializeField]
	private AnimatorDataIndex m_dataIndex;

	private UnityEngine.Animator m_animator;

	private StateData[] m_currentState;

	private StateData[] m_nextState;

	private AnimationInfo[][] m_currentClipState;

	private UnityEngine.AnimatorStateInfo[] m_currentAnimatorState;

	private UnityEngine.AnimatorStateInfo[] m_nextAnimatorState;

	private bool[] m_forceClipStateRefresh;

	private List<IAnimatorEventListener> m_eventListeners;

	private List<IAnimatorEventListener> m_eventListenersFire;

	/// <summary> Index of the animator data the character plays by default (set from its weapon). </summary>
	public int m_defAnimatorIndex;

	public static void Copy(AnimatorDataController _source, GameObject _dest)
	{
	}

	private void Start()
	{
	}

	public void UpdateStates()
	{
	}

	public void RegisterEventListener(IAnimatorEventListener _listener)
	{
	}

	/// <summary> Adds a listener of the animator events this controller fires. </summary>
	public void AddAnimatorEventListener(IAnimatorEventListener _listener)
	{
		// The list is created on the first add, so a controller that never had a listener holds
		// null here.
		if (m_eventListeners == null)
		{
			m_eventListeners = new List<IAnimatorEventListener>();
		}
		// Adding the same listener twice keeps one entry, so a single remove takes it out
		// entirely.
		if (!m_eventListeners.Contains(_listener))
		{
			m_eventListeners.Add(_listener);
		}
	}

	/// <summary>
	/// Removes a listener. When no list exists yet, or the listener is not in it, nothing changes.
	/// </summary>
	public void RemoveAnimatorEventListener(IAnimatorEventListener _listener)
	{
		if (m_eventListeners != null)
		{
			m_eventListeners.Remove(_listener);
		}
	}

	public void Attach()
	{
	}

	public void Detach()
	{
	}

	private void FireEvent(StateData _state, BlendedEvent _event, int _currLoop)
	{
	}
}
