/*
 * Protobuf-net request with no declared fields; it serializes to zero bytes unless the extension
 * object holds fields read earlier from the wire.
 */
using System;
using ProtoBuf;

namespace AcierProtocol
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="GetUserProfileRequest")]
	public partial class GetUserProfileRequest : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public GetUserProfileRequest()
		{
		}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
