/*
 * Protobuf-net contract with no fields of its own: an empty message whose only state is the store
 * that keeps unknown fields across a round trip.
 */
using System;
using ProtoBuf;





namespace AcierProtocol
{
	[Serializable]
	[ProtoContract(Name="AbortTrainingResponse")]
	public partial class AbortTrainingResponse: IExtensible
	{
		private IExtension extensionObject;
	
		public AbortTrainingResponse()
		{
		}
		
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
