/*
 * A layer number and a state name kept together; EffectPackage stores a list of these.
 */
namespace Database
{
	public class EffectState : SharedBaseLib.Serialization.DataSerializableBase
	{
		//----------------------------------------------------------------------------------------------------
		public int Layer;
		public string State;

		//----------------------------------------------------------------------------------------------------
		//! Automatic (de)serialization. This is needed for easy database handling.
		protected override void SerializeInternal(SharedBaseLib.Serialization.DataSerializerBase _s, object _customData = null)
			{
			// The layer comes before the name, and the stored data must follow this order.
			_s.Serialize(ref Layer);
			_s.Serialize(ref State);
		}
	}
}
