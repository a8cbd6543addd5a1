using System;
using ProtoBuf;

namespace AcierProtocol
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="GetServerTimeRequest")]
	public class GetServerTimeRequest : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public GetServerTimeRequest()
		{
		}
	}
}
