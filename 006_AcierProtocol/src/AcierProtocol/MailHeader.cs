/*
 * Holds the summary data of one mail: ids and names of sender and receiver, folder, type, read
 * flag, subject text or LangKey, creation and expiration values, and attachment flags. MailHeaders
 * lists many of these. Each field is optional on the wire and omitted at its default, so a header
 * with every field at its default serializes to zero bytes.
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
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MailHeader")]
  public class MailHeader : global::ProtoBuf.IExtensible
  {

    /// <summary>
    /// Header id, defaulting to "" and omitted when empty. This type has no link to
    /// MailBody.bodyId.
    /// </summary>
    private string _headerId = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"headerId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string headerId
    {
      get => _headerId;
      set => _headerId = value;
    }
    private string _senderName = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"senderName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string senderName
    {
      get => _senderName;
      set => _senderName = value;
    }
    private string _senderId = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"senderId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string senderId
    {
      get => _senderId;
      set => _senderId = value;
    }
    /// <summary>
    /// Receiver name and id follow the same empty-string rules as the sender fields.
    /// </summary>
    private string _receiverName = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"receiverName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string receiverName
    {
      get => _receiverName;
      set => _receiverName = value;
    }
    private string _receiverId = "";
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"receiverId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string receiverId
    {
      get => _receiverId;
      set => _receiverId = value;
    }
    /// <summary>
    /// The default is MailFolderNews, so a header in that folder sends no field 6 and a missing
    /// field 6 reads back as MailFolderNews.
    /// </summary>
    private EMailFolder _folder = EMailFolder.MailFolderNews;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"folder", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(EMailFolder.MailFolderNews)]
    public EMailFolder folder
    {
      get => _folder;
      set => _folder = value;
    }
    /// <summary>
    /// The default is MailTypePlayer2Player, with the same rule: that type is never written, and an
    /// absent field yields it.
    /// </summary>
    private EMailType _type = EMailType.MailTypePlayer2Player;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(EMailType.MailTypePlayer2Player)]
    public EMailType type
    {
      get => _type;
      set => _type = value;
    }
    /// <summary>
    /// Only a true read flag is written. Decoding a header without field 8 gives false.
    /// </summary>
    private bool _isRead = default(bool);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"isRead", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isRead
    {
      get => _isRead;
      set => _isRead = value;
    }
    /// <summary>
    /// Literal subject text. It sits beside subjectLangKey, and nothing chooses between them.
    /// </summary>
    private string _subject = "";
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"subject", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string subject
    {
      get => _subject;
      set => _subject = value;
    }
    /// <summary>
    /// A long varint with no unit stated here. The default 0 is omitted, so an unset creation value
    /// reads back as 0.
    /// </summary>
    private long _creationDate = default(long);
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"creationDate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long creationDate
    {
      get => _creationDate;
      set => _creationDate = value;
    }
    /// <summary>
    /// Same encoding and zero default as creationDate. Nothing checks that it is later than
    /// creationDate.
    /// </summary>
    private long _expirationDate = default(long);
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"expirationDate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long expirationDate
    {
      get => _expirationDate;
      set => _expirationDate = value;
    }
    /// <summary>
    /// Set independently of attachmentType. Nothing in this class keeps the two consistent, so true
    /// with MailAttachmentTypeNone can be both sent and received.
    /// </summary>
    private bool _hasAttachment = default(bool);
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"hasAttachment", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool hasAttachment
    {
      get => _hasAttachment;
      set => _hasAttachment = value;
    }
    /// <summary>
    /// The default is MailAttachmentTypeNone, which is never written.
    /// </summary>
    private EMailAttachmentType _attachmentType = EMailAttachmentType.MailAttachmentTypeNone;
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"attachmentType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(EMailAttachmentType.MailAttachmentTypeNone)]
    public EMailAttachmentType attachmentType
    {
      get => _attachmentType;
      set => _attachmentType = value;
    }
    /// <summary>
    /// Null by default and omitted when null. When present, the nested LangKey always includes its
    /// neutral key.
    /// </summary>
    private LangKey _subjectLangKey = default(LangKey);
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"subjectLangKey", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public LangKey subjectLangKey
    {
      get => _subjectLangKey;
      set => _subjectLangKey = value;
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
