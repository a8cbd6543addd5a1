/*
 * Numbers the mail attachment kinds for protobuf-net, from 1 to 3.
 */
using ProtoBuf;

namespace AcierProtocol
{
    [ProtoContract()]
    public enum EMailAttachmentType
    {

        /// <summary>
        /// The None member is 1, so default(EMailAttachmentType) is 0 and names no member.
        /// </summary>
        [ProtoEnum(Name = "MailAttachmentTypeNone", Value = 1)]
        MailAttachmentTypeNone = 1,

        [ProtoEnum(Name = "MailAttachmentTypeFriendRequest", Value = 2)]
        MailAttachmentTypeFriendRequest = 2,

        [ProtoEnum(Name = "MailAttachmentTypeGift", Value = 3)]
        MailAttachmentTypeGift = 3,
    }
}
