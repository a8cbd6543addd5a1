/*
 * Carries a friend request inside a mail: the requester's name and id, a withReward flag and the
 * requester's level. Strings default to "" and numbers to 0, and none of these are written at
 * their default.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

#pragma warning disable CS0169
#pragma warning disable CS1591
#pragma warning disable CS0108
#pragma warning disable CS8981
#pragma warning disable CS8618
#pragma warning disable CS8632

namespace AcierProtocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MailFriendRequest")]
  public class MailFriendRequest : global::ProtoBuf.IExtensible
  {

    /// <summary>
    /// An empty name is not sent, and a missing name reads back as "" rather than null.
    /// </summary>
    private string _userName = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"userName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string userName
    {
      get => _userName;
      set => _userName = value;
    }
    /// <summary>
    /// Kept as a string, so ids of any format travel unchanged. An empty id is omitted.
    /// </summary>
    private string _userId = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string userId
    {
      get => _userId;
      set => _userId = value;
    }
    /// <summary>
    /// False is the default, so only a true flag appears on the wire.
    /// </summary>
    private bool _withReward = default(bool);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"withReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool withReward
    {
      get => _withReward;
      set => _withReward = value;
    }
    /// <summary>
    /// Level as an int varint, omitted at 0. The property name is all lowercase as written, and the
    /// wire name must stay "userlevel" to match.
    /// </summary>
    private int _userlevel = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"userlevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int userlevel
    {
      get => _userlevel;
      set => _userlevel = value;
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

#pragma warning restore CS0169
#pragma warning restore CS1591
#pragma warning restore CS0108
#pragma warning restore CS8981
#pragma warning restore CS8618
#pragma warning restore CS8632
