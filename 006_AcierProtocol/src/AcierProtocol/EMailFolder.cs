/*
 * Numbers the two mail folders for protobuf-net, and MailFolderNews at 0 is the default.
 */
using ProtoBuf;

namespace AcierProtocol
{
    [ProtoContract()]
    public enum EMailFolder
    {

        [ProtoEnum(Name = "MailFolderNews", Value = 0)]
        MailFolderNews = 0,

        [ProtoEnum(Name = "MailFolderSocial", Value = 1)]
        MailFolderSocial = 1,
    }
}
