/*
 * Holds the optional payload of a mail as two independent nested messages: a gift and a friend
 * request. MailBody and MailTemplates.MailTemplate embed it.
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
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MailAttachment")]
  public class MailAttachment : global::ProtoBuf.IExtensible
  {

    /// <summary>
    /// Null by default, and a null gift is not written. Nothing prevents gift and friendRequest
    /// from both being set, or both being null.
    /// </summary>
    private MailGift _gift = default(MailGift);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"gift", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MailGift gift
    {
      get => _gift;
      set => _gift = value;
    }
    /// <summary>
    /// Also optional and null by default. Readers must null-check both fields before use.
    /// </summary>
    private MailFriendRequest _friendRequest = default(MailFriendRequest);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"friendRequest", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MailFriendRequest friendRequest
    {
      get => _friendRequest;
      set => _friendRequest = value;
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
