using UnityEngine;

namespace SolraDor.Messenger
{
	public class SwipeEvent : InputEvent
	{
		#region ComputedProperties
		public eDirection Direction { get; private set; }

		public float Speed { get; private set; }
		public Vector2 Distance { get; private set; }
		#endregion
	}
}
