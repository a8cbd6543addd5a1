using System;
using System.ComponentModel;
using ProtoBuf;

namespace AcierProtocol
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="GetMyFriendsResponse")]
	public class GetMyFriendsResponse : global::ProtoBuf.IExtensible
	{
		private FriendProfiles _friends;
		private global::ProtoBuf.IExtension extensionObject;
		public GetMyFriendsResponse()
		{
		}
		[global::ProtoBuf.ProtoMember(1, IsRequired=false, Name="friends", DataFormat=global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(null)]
		public FriendProfiles friends
		{
			set
			{
			}
		}
	}
}
