/*
 * Numbers the mood settings for protobuf-net, from 0 to 7 with no gaps, and Daytime at 0 is the
 * default.
 */
using ProtoBuf;

namespace AcierProtocol
{
    [ProtoContract()]
    public enum EMood
    {

        [ProtoEnum(Name = "Daytime", Value = 0)]
        Daytime = 0,

        [ProtoEnum(Name = "Nighttime", Value = 1)]
        Nighttime = 1,

        [ProtoEnum(Name = "Sunny", Value = 2)]
        Sunny = 2,

        [ProtoEnum(Name = "Stormy", Value = 3)]
        Stormy = 3,

        [ProtoEnum(Name = "Foggy", Value = 4)]
        Foggy = 4,

        [ProtoEnum(Name = "Afternoon", Value = 5)]
        Afternoon = 5,

        [ProtoEnum(Name = "Overcast", Value = 6)]
        Overcast = 6,
        /// <summary>
        /// Climb takes 7, the next number after Overcast, so the sequence stays unbroken.
        /// </summary>
        [ProtoEnum(Name = "Climb", Value = 7)]
        Climb = 7,
    }
}
