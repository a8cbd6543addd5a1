/*
 * Numbers the system mail templates for protobuf-net, from 1 to 6 with no gaps.
 */
using ProtoBuf;

namespace AcierProtocol
{
    [ProtoContract()]
    public enum EMailTemplateType
    {

        /// <summary>
        /// Numbering starts at 1, so default(EMailTemplateType) is 0 and names no template.
        /// </summary>
        [ProtoEnum(Name = "WelcomeMail", Value = 1)]
        WelcomeMail = 1,

        [ProtoEnum(Name = "ShopTutorialMail", Value = 2)]
        ShopTutorialMail = 2,

        [ProtoEnum(Name = "GiftMail", Value = 3)]
        GiftMail = 3,

        [ProtoEnum(Name = "FriendRewardMail", Value = 4)]
        FriendRewardMail = 4,

        [ProtoEnum(Name = "FriendNoRewardMail", Value = 5)]
        FriendNoRewardMail = 5,

        [ProtoEnum(Name = "FullInventoryMail", Value = 6)]
        FullInventoryMail = 6,
    }
}
