/*
 * Declares the hotspot-count parameters as a protobuf-net enum, so each member is sent as its
 * Value and both ends must agree on these numbers.
 */
using ProtoBuf;

namespace AcierProtocol
{
    [ProtoContract()]
    public enum EHotspotParameter
    {

        /// <summary>
        /// Numbering begins at 9, so default(EHotspotParameter) is 0, which names no member.
        /// </summary>
        [ProtoEnum(Name = "WorldHotspotCountHaystack", Value = 9)]
        WorldHotspotCountHaystack = 9,

        [ProtoEnum(Name = "WorldHotspotCountBench", Value = 10)]
        WorldHotspotCountBench = 10,

        [ProtoEnum(Name = "WorldHotspotCountRooftopGarden", Value = 11)]
        WorldHotspotCountRooftopGarden = 11,

        [ProtoEnum(Name = "WorldHotspotCountThieves", Value = 12)]
        WorldHotspotCountThieves = 12,

        [ProtoEnum(Name = "WorldHotspotCountCourtesans", Value = 13)]
        WorldHotspotCountCourtesans = 13,

        [ProtoEnum(Name = "WorldHotspotCountCivilianCover", Value = 14)]
        WorldHotspotCountCivilianCover = 14,
    }
}
