/*
 * ITransitionable with two Transform fields, an IsDone flag that only this class can set, and an
 * UpdateTransition method that takes a SmoothPositionTransition.
 */
using Assets.Scripts.UI.Utils;
using UnityEngine;

namespace Assets.Scripts.UI.EnvironmentBridge
{
	public class EarthLookAtTransition : ITransitionable
	{
		private Transform		m_transform				= null;
		private Transform		m_earthLookAtTransform	= null;

		public EarthLookAtTransition(Transform _transform, Transform _earthLookAtTransform, Vector3 _posStart)
		{

		}

		public bool IsDone { get; private set; }

		public void UpdateTransition(SmoothPositionTransition _transition)
		{

		}
	}
}
