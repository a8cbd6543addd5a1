/*
 * Event object handed to IAnimatorEventListener.OnAnimatorEvent. It carries the source Animator,
 * the state name hash, the event type, the blend id, the layer and a payload object, and only Type
 * can be read back.
 */
using System;
using UnityEngine;

public class AnimatorEvent
{
	private Animator m_source;

	private int m_stateNameHash;

	private AnimatorEventType m_type;

	private int m_blendID;

	private int m_layer;

	private UnityEngine.Object m_payload;

	public AnimatorEvent(Animator _source, int _stateNameHash, AnimatorEventType _type, int _blendID, int _layer, UnityEngine.Object _payload)
	{
	}

	public Animator Source
	{
		set
		{
		}
	}

	public int StateNameHash
	{
		set
		{
		}
	}

	public AnimatorEventType Type
	{
		get { return m_type; }
		set
		{
		}
	}

	public int Layer
	{
		set
		{
		}
	}

	public int BlendID
	{
		set
		{
		}
	}

	public UnityEngine.Object Payload
	{
		set
		{
		}
	}
}
