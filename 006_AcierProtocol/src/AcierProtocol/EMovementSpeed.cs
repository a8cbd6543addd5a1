/*
 * Numbers the movement speeds for protobuf-net, from 0 to 4 plus an invalid marker at 10. The
 * SPEED_ members are aliases that share numbers with existing speeds rather than adding new ones.
 */
using ProtoBuf;

namespace AcierProtocol
{
    [ProtoContract()]
    public enum EMovementSpeed
    {

        [ProtoEnum(Name = "WalkSlow", Value = 0)]
        WalkSlow = 0,

        [ProtoEnum(Name = "Walk", Value = 1)]
        Walk = 1,

        [ProtoEnum(Name = "WalkFast", Value = 2)]
        WalkFast = 2,

        [ProtoEnum(Name = "Run", Value = 3)]
        Run = 3,

        [ProtoEnum(Name = "Sprint", Value = 4)]
        Sprint = 4,

        [ProtoEnum(Name = "Invalid_EMovementSpeed", Value = 10)]
        Invalid_EMovementSpeed = 10,

        /// <summary> The names LogicConstants gives the speeds it sets up (the same values) </summary>
        SPEED_UNCONSCIOUSLY = WalkSlow,
        /// <summary>
        /// Since aliases share values, SPEED_WALK == Walk holds, a switch cannot list both as
        /// cases, and ToString on such a value may return either name.
        /// </summary>
        SPEED_WALK = Walk,
        SPEED_RUN = Run,
        SPEED_SPRINT = Sprint,
    }
}
