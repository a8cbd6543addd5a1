/*
 * Numbers the three challenge levels for protobuf-net, from 1 to 3. An unset value is therefore 0,
 * which names no level.
 */
using ProtoBuf;

namespace AcierProtocol
{
    [ProtoContract()]
    public enum EMissionChallenge
    {

        [ProtoEnum(Name = "EasyChallenge", Value = 1)]
        EasyChallenge = 1,

        [ProtoEnum(Name = "MediumChallenge", Value = 2)]
        MediumChallenge = 2,

        [ProtoEnum(Name = "HardChallenge", Value = 3)]
        HardChallenge = 3,
    }
}
