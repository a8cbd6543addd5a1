/*
 * ScriptableObject asset holding animator event data for each motion. It keeps a list of
 * MotionData, each a motion name with a list of timed Events and root-motion rotation and length
 * values, plus a hidden list of allowed event types. Events compare by m_time alone, so sorting a
 * list orders it by time, and two events at the same time compare as equal whatever their type.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class AnimatorData : ScriptableObject
{
	[Serializable]
	public class Event : IComparable<Event>
	{
		public float m_time;

		public AnimatorEventType m_type;

		public int m_blendID;

		public bool m_OneTimeEvent;

		public UnityEngine.Object m_payload;

		public Event(Event _e)
		{
		}

		public Event(float _time, AnimatorEventType _type, int _blendID, UnityEngine.Object _payload)
		{
		}

		/// <summary> Events are ordered by their time in the motion. </summary>
		public int CompareTo(Event _other)
		{
			return m_time.CompareTo(_other.m_time);
		}
	}

	[Serializable]
	public class MotionData
	{
		public string m_motion;

		public List<Event> m_events;

		public float m_rootMotionRotation;

		public float m_rootMotionLength;

		public MotionData(string _motion)
		{
		}

		public MotionData(MotionData _other)
		{
		}

		public void Merge(MotionData _other)
		{
		}

		public void Sort()
		{
		}
	}

	[SerializeField]
	private List<MotionData> m_motionData;

	[HideInInspector]
	[SerializeField]
	private List<AnimatorEventType> m_allowedEventTypes;
}
