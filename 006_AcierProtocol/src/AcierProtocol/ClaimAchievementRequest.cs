/*
 * Asks to claim an achievement with a protobuf-net message. The achievement is named by a string
 * id under tag 1, and a rank index travels under tag 2.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace AcierProtocol
{
  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"ClaimAchievementRequest")]
  public partial class ClaimAchievementRequest : global::ProtoBuf.IExtensible
  {
    public ClaimAchievementRequest() {}
    
    /// <summary>
    /// An empty id is omitted and reads back as "".
    /// </summary>
    private string _achievementId = "";
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"achievementId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string achievementId
    {
      get { return _achievementId; }
      set { _achievementId = value; }
    }
    /// <summary>
    /// A rankIdx of 0 is the default and is omitted. A claim for index 0 therefore sends only the
    /// id, and the reader fills in 0. A negative index would take ten varint bytes.
    /// </summary>
    private int _rankIdx = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"rankIdx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int rankIdx
    {
      get { return _rankIdx; }
      set { _rankIdx = value; }
    }

    private ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
