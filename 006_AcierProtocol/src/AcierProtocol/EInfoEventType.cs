/*
 * Lists the kinds of informational events as a protobuf-net enum. The Name and Value in each
 * ProtoEnum attribute match the C# identifier and its number, so the proto name and the wire value
 * never differ from the code.
 */
using ProtoBuf;

namespace AcierProtocol
{
    [ProtoContract()]
    public enum EInfoEventType
    {

        /// <summary>
        /// Zero is the C# default for an unset enum variable, so an uninitialized EInfoEventType
        /// reads as RestrictedAreaEnter, not Invalid_EInfoEventType.
        /// </summary>
        [ProtoEnum(Name = "RestrictedAreaEnter", Value = 0)]
        RestrictedAreaEnter = 0,

        [ProtoEnum(Name = "RestrictedAreaLeave", Value = 1)]
        RestrictedAreaLeave = 1,

        [ProtoEnum(Name = "AnonymousLevel", Value = 2)]
        AnonymousLevel = 2,

        [ProtoEnum(Name = "AlertedLevel", Value = 3)]
        AlertedLevel = 3,

        [ProtoEnum(Name = "ExposedLevel", Value = 4)]
        ExposedLevel = 4,

        [ProtoEnum(Name = "WrongChest", Value = 5)]
        WrongChest = 5,

        [ProtoEnum(Name = "CorrectChest", Value = 6)]
        CorrectChest = 6,

        [ProtoEnum(Name = "DoctorUsed", Value = 7)]
        DoctorUsed = 7,

        [ProtoEnum(Name = "EagleVisionSuccess", Value = 8)]
        EagleVisionSuccess = 8,

        [ProtoEnum(Name = "TextAnnotation", Value = 9)]
        TextAnnotation = 9,

        [ProtoEnum(Name = "CharacterAlarmed", Value = 10)]
        CharacterAlarmed = 10,

        [ProtoEnum(Name = "CharacterRejects", Value = 11)]
        CharacterRejects = 11,

        [ProtoEnum(Name = "TailingTargetGetsAway", Value = 12)]
        TailingTargetGetsAway = 12,

        [ProtoEnum(Name = "TailingKeepLineOfSight", Value = 13)]
        TailingKeepLineOfSight = 13,

        /// <summary>
        /// The numbers jump from 13 to 20, so 14 through 19 name no member.
        /// </summary>
        [ProtoEnum(Name = "Invalid_EInfoEventType", Value = 20)]
        Invalid_EInfoEventType = 20,

        [ProtoEnum(Name = "Info", Value = 21)]
        Info = 21,

        [ProtoEnum(Name = "VerbInfo", Value = 22)]
        VerbInfo = 22,

        [ProtoEnum(Name = "Prompt", Value = 23)]
        Prompt = 23,
    }
}
