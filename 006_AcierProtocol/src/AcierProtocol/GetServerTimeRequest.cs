/*
 * Protobuf-net request with no fields: it serializes to an empty message, and any fields it
 * receives are kept only in the extension object for re-serialization.
 */
using System;
using ProtoBuf;

namespace AcierProtocol
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="GetServerTimeRequest")]
	public partial class GetServerTimeRequest : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public GetServerTimeRequest()
		{
		}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
