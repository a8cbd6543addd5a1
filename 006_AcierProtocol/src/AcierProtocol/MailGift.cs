/*
 * Carries a gift inside a mail: sender name and id as strings, plus optional Items and Resources
 * messages. Either payload may be null. MailAttachment.gift holds this type.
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
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MailGift")]
  public class MailGift : global::ProtoBuf.IExtensible
  {

    /// <summary>
    /// Empty by default and omitted when empty, like senderId.
    /// </summary>
    private string _senderName = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"senderName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string senderName
    {
      get => _senderName;
      set => _senderName = value;
    }
    private string _senderId = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"senderId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string senderId
    {
      get => _senderId;
      set => _senderId = value;
    }
    /// <summary>
    /// A null items message is not written, and absent items decode to null. Check it before
    /// reading the item list.
    /// </summary>
    private Items _items = default(Items);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Items items
    {
      get => _items;
      set => _items = value;
    }
    /// <summary>
    /// Optional resources, handled like items: null when missing, with no empty object created.
    /// </summary>
    private Resources _resources = default(Resources);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"resources", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Resources resources
    {
      get => _resources;
      set => _resources = value;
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
