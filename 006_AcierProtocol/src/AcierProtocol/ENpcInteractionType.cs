/*
 * Numbers the NPC interaction kinds for protobuf-net in two runs: 0 to 4, then 50 to 54.
 */
using ProtoBuf;

namespace AcierProtocol
{
    [ProtoContract()]
    public enum ENpcInteractionType
    {

        [ProtoEnum(Name = "CivilianCover_ENpcInteractionType", Value = 0)]
        CivilianCover_ENpcInteractionType = 0,

        [ProtoEnum(Name = "Doctor_ENpcInteractionType", Value = 1)]
        Doctor_ENpcInteractionType = 1,

        [ProtoEnum(Name = "Captives_ENpcInteractionType", Value = 2)]
        Captives_ENpcInteractionType = 2,

        [ProtoEnum(Name = "Courtesans_ENpcInteractionType", Value = 3)]
        Courtesans_ENpcInteractionType = 3,

        [ProtoEnum(Name = "Thieves_ENpcInteractionType", Value = 4)]
        Thieves_ENpcInteractionType = 4,

        /// <summary>
        /// The second run starts at 50, leaving 5 through 49 unnamed. All values stay under 128, so
        /// each still takes one varint byte on the wire.
        /// </summary>
        [ProtoEnum(Name = "Deliver_ENpcInteractionType", Value = 50)]
        Deliver_ENpcInteractionType = 50,

        [ProtoEnum(Name = "Kill_ENpcInteractionType", Value = 51)]
        Kill_ENpcInteractionType = 51,

        [ProtoEnum(Name = "KillType_ENpcInteractionType", Value = 52)]
        KillType_ENpcInteractionType = 52,

        [ProtoEnum(Name = "Escort_ENpcInteractionType", Value = 53)]
        Escort_ENpcInteractionType = 53,

        [ProtoEnum(Name = "Tail_ENpcInteractionType", Value = 54)]
        Tail_ENpcInteractionType = 54,
    }
}
