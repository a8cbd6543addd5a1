/*
 * ScriptableObject that indexes a list of AnimatorData assets. It keeps dictionaries from int keys
 * to MotionData for the motion index and a clip cache, a loaded flag for LoadIfNotLoaded, and a
 * static list of instances.
 */
using System.Collections.Generic;
using SharedBaseLib.Core;
using UnityEngine;

public class AnimatorDataIndex : ScriptableObject
{
	[SerializeField]
	private List<AnimatorData> m_data;

	private readonly BBDictionary<int, AnimatorData.MotionData> m_motionIndex;

	private readonly BBDictionary<int, AnimatorData.MotionData> m_clipCache;

	private bool m_loaded;

	private static readonly BBList<AnimatorDataIndex> Instances;

	private void OnEnable()
	{
	}

	public void LoadIfNotLoaded()
	{
	}

	private void UnifyBlendIds(ref List<AnimatorData.Event> _events)
	{
	}

	public static void Shutdown()
	{
	}
}
