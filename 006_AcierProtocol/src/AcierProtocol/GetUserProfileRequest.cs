using System;
using ProtoBuf;

namespace AcierProtocol
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="GetUserProfileRequest")]
	public class GetUserProfileRequest : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public GetUserProfileRequest()
		{
		}
	}
}
