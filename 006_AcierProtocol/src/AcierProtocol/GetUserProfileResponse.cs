using System;
using ProtoBuf;

namespace AcierProtocol
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="GetUserProfileResponse")]
	public class GetUserProfileResponse : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public GetUserProfileResponse()
		{
		}
	}
}
