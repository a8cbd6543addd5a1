/*
 * Holds mail templates as a list of MailTemplate entries. Each entry pairs a template type with
 * LangKey messages for subject and body and an optional MailAttachment. No code here looks a
 * template up by type.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using ProtoBuf;

#pragma warning disable CS0169
#pragma warning disable CS1591
#pragma warning disable CS0108
#pragma warning disable CS8981
#pragma warning disable CS8618
#pragma warning disable CS8632

namespace AcierProtocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MailTemplates")]
  public class MailTemplates : global::ProtoBuf.IExtensible
  {

    /// <summary>
    /// Appended to on decode, and duplicate types are kept in wire order.
    /// </summary>
    private readonly global::System.Collections.Generic.List<MailTemplates.MailTemplate> _templates = new global::System.Collections.Generic.List<MailTemplates.MailTemplate>();
    [global::ProtoBuf.ProtoMember(1, Name=@"templates", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<MailTemplates.MailTemplate> templates => _templates;
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MailTemplate")]
    public class MailTemplate : global::ProtoBuf.IExtensible
    {

      /// <summary>
      /// The default is WelcomeMail. A WelcomeMail template sends no field 1, and a template
      /// missing field 1 decodes as WelcomeMail.
      /// </summary>
      private EMailTemplateType _type = EMailTemplateType.WelcomeMail;
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(EMailTemplateType.WelcomeMail)]
      public EMailTemplateType type
      {
        get => _type;
        set => _type = value;
      }
      /// <summary>
      /// The property and the wire name are both spelled subect; renaming either one changes the
      /// contract. It is null when absent.
      /// </summary>
      private LangKey _subect = default(LangKey);
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"subect", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(null)]
      public LangKey subect
      {
        get => _subect;
        set => _subect = value;
      }
      /// <summary>
      /// Body LangKey, null when field 3 is missing.
      /// </summary>
      private LangKey _body = default(LangKey);
      [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"body", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(null)]
      public LangKey body
      {
        get => _body;
        set => _body = value;
      }
      /// <summary>
      /// Optional attachment, not written when null.
      /// </summary>
      private MailAttachment _attachment = default(MailAttachment);
      [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"attachment", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(null)]
      public MailAttachment attachment
      {
        get => _attachment;
        set => _attachment = value;
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
  }
  
}

#pragma warning restore CS0169
#pragma warning restore CS1591
#pragma warning restore CS0108
#pragma warning restore CS8981
#pragma warning restore CS8618
#pragma warning restore CS8632
