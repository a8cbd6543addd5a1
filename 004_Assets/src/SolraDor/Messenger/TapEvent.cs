/*
 * An input event for one tap, holding its position in normalised, plain and screen form plus the
 * finger, all set by the constructor; Target stays publicly settable and is null until something
 * assigns it.
 */
using Mission;
using UnityEngine;

namespace SolraDor.Messenger
{
	public class TapEvent : InputEvent
	{
		public TapEvent(Vector2 _normalizedPosition, Vector2 _position, Vector2 _screenPosition, EFingerId _fingerId)
			: base(1)
		{
			NormalizedPosition = _normalizedPosition;
			Position = _position;
			ScreenPosition = _screenPosition;
			FingerId = _fingerId;
		}

		#region ComputedProperties
		public Vector2 NormalizedPosition { get; private set; }
		public Vector2 Position { get; private set; }
		public Vector2 ScreenPosition { get; private set; }
		public EFingerId FingerId { get; private set; }

		/// <summary>The object the tap fell on, when one is known.</summary>
		public GameObject Target { get; set; }
		#endregion
	}
}
