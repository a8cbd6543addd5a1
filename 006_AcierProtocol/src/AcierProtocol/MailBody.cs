/*
 * Carries the contents of one mail: a body id, literal body text, an optional attachment and an
 * optional LangKey. A mail can therefore carry its text literally, by key, or both, and nothing
 * here chooses between them.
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
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MailBody")]
  public class MailBody : global::ProtoBuf.IExtensible
  {

    /// <summary>
    /// Empty string by default. Since "" is also the declared default, an empty id is not written
    /// and reads back as "".
    /// </summary>
    private string _bodyId = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"bodyId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string bodyId
    {
      get => _bodyId;
      set => _bodyId = value;
    }
    /// <summary>
    /// Literal body text, with the same empty-string default rule as bodyId.
    /// </summary>
    private string _body = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"body", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string body
    {
      get => _body;
      set => _body = value;
    }
    /// <summary>
    /// A null attachment is omitted entirely. After decoding it stays null unless field 3 was
    /// present.
    /// </summary>
    private MailAttachment _attachment = default(MailAttachment);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"attachment", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MailAttachment attachment
    {
      get => _attachment;
      set => _attachment = value;
    }
    /// <summary>
    /// Optional localized key for the body. It is null when absent, and when present its neutral
    /// value is always carried.
    /// </summary>
    private LangKey _bodyLangKey = default(LangKey);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"bodyLangKey", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public LangKey bodyLangKey
    {
      get => _bodyLangKey;
      set => _bodyLangKey = value;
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
