/*
 * Protobuf-net response whose only content is a nested FriendProfiles message at tag 1; fields
 * with unknown tags go to the extension object.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace AcierProtocol
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="GetMyFriendsResponse")]
	public partial class GetMyFriendsResponse : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Null until set or read; null is the declared default and is not written, so an absent
		/// field deserializes as null and callers must check for it.
		/// </summary>
		private FriendProfiles _friends;
		private global::ProtoBuf.IExtension extensionObject;
		public GetMyFriendsResponse()
		{
		}
		[global::ProtoBuf.ProtoMember(1, IsRequired=false, Name="friends", DataFormat=global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(null)]
		public FriendProfiles friends
		{
			get { return _friends; }
			set
			{
				_friends = value;
			}
		}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
