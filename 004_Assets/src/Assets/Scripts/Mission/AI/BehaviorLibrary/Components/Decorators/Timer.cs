/*
 * A tree node that derives directly from BehaviorComponent rather than from a composite. It holds
 * a wait time and overrides both the run step and XML reading.
 */
using System.Xml;
using Assets.Scripts.Mission.AI.BehaviorLibrary.Components.BehaviorRuntimeData;
using UnityEngine;

namespace Assets.Scripts.Mission.AI.BehaviorLibrary.Components.Decorators
{
	public class Timer : BehaviorComponent
	{
		private float m_waitTime;

		public Timer()
		{
		}

		public float WaitTime
		{
			set
			{
			}
		}

		protected override void BehaveInternal(ITreeRuntimeData _runtimeData, IBehaviorRuntimeData _behaviorRuntimeData)
		{
		}

		public override void Read(XmlReader _reader)
		{
		}
	}
}
