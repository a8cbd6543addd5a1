using UnityEngine;

namespace SolraDor.Messenger
{
	public class DragEvent : InputEvent
	{
		#region ComputedProperties
		public InputPhase Phase { get; private set; }
		public Vector2 Delta { get; private set; }
		public Vector2 Position { get; private set; }
		public Vector2 StartPosition { get; private set; }
		public Vector2 StickInput { get; private set; }
		public EFingerId FingerId { set; private get; }
		#endregion
	}
}
