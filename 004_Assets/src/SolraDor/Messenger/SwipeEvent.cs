/*
 * An input event for a swipe, carrying its direction, speed and distance vector, each set once by
 * the constructor.
 */
using UnityEngine;

namespace SolraDor.Messenger
{
	public class SwipeEvent : InputEvent
	{
		public SwipeEvent(eDirection _direction, float _speed, Vector2 _distance)
			: base(1)
		{
			Direction = _direction;
			Speed = _speed;
			Distance = _distance;
		}

		#region ComputedProperties
		public eDirection Direction { get; private set; }

		public float Speed { get; private set; }
		public Vector2 Distance { get; private set; }
		#endregion
	}
}
