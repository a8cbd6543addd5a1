using Mission;
using UnityEngine;

namespace SolraDor.Messenger
{
	public class TapEvent : InputEvent
	{
		#region ComputedProperties
		public Vector2 NormalizedPosition { get; private set; }
		public Vector2 Position { get; private set; }
		public Vector2 ScreenPosition { get; private set; }
		public EFingerId FingerId { get; private set; }
		#endregion
	}
}
