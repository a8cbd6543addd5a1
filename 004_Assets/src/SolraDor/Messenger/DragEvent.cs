/*
 * Carries one drag sample as an input event: its phase, the delta, the current and start
 * positions, the stick input and the finger.
 */
using UnityEngine;

namespace SolraDor.Messenger
{
	public class DragEvent : InputEvent
	{
		public DragEvent(InputPhase _phase, Vector2 _delta, Vector2 _position, Vector2 _startPosition, Vector2 _stickInput, EFingerId _fingerId)
			: base(1)
		{
			Phase = _phase;
			Delta = _delta;
			Position = _position;
			StartPosition = _startPosition;
			StickInput = _stickInput;
			FingerId = _fingerId;
		}

		#region ComputedProperties
		public InputPhase Phase { get; private set; }
		public Vector2 Delta { get; private set; }
		public Vector2 Position { get; private set; }
		public Vector2 StartPosition { get; private set; }
		public Vector2 StickInput { get; private set; }
		/// <summary>
		/// Unlike the other properties, FingerId can be set from outside but can be read only
		/// inside this class.
		/// </summary>
		public EFingerId FingerId { set; private get; }
		#endregion
	}
}
