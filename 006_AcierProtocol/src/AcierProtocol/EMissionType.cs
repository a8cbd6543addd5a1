/*
 * Numbers the mission kinds for protobuf-net, from 0 to 3.
 */
using ProtoBuf;

namespace AcierProtocol
{
    [ProtoContract()]
    public enum EMissionType
    {

        [ProtoEnum(Name = "Animus_EMissionType", Value = 0)]
        Animus_EMissionType = 0,

        [ProtoEnum(Name = "Mission_EMissionType", Value = 1)]
        Mission_EMissionType = 1,

        [ProtoEnum(Name = "Template_EMissionType", Value = 2)]
        Template_EMissionType = 2,

        /// <summary>
        /// None_EMissionType is 3, not 0, so default(EMissionType) is Animus_EMissionType rather
        /// than None.
        /// </summary>
        [ProtoEnum(Name = "None_EMissionType", Value = 3)]
        None_EMissionType = 3,
    }
}
