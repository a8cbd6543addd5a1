/*
 * ITransitionable with fields for two Transforms, a game and a UI Camera, and a
 * SmoothPositionTransition; IsDone can be set only inside this class, and UpdateTransition takes a
 * SmoothPositionTransition and changes no state.
 */
using Assets.Scripts.UI.Utils;
using UnityEngine;

namespace Assets.Scripts.UI.EnvironmentBridge
{
	public class PinTransition : ITransitionable
	{
		private Transform					m_environmentPin			= null;
		private Transform					m_guiPin					= null;
		private Camera						m_gameCamera				= null;
		private Camera						m_uiCamera					= null;
		private SmoothPositionTransition	m_waitForTransition			= null;

		public PinTransition(Transform _environmentPin, Transform _guiPin, Vector3 _posStart, Camera _gameCamera, Camera _uiCamera, SmoothPositionTransition _waitForTransition)
		{

		}

		public bool IsDone { get; private set; }

		public void UpdateTransition(SmoothPositionTransition _transition)
		{

		}
	}
}
