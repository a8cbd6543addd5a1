/*
 * Numbers the mission objective kinds for protobuf-net. Declaration order does not follow the
 * numbers, and 10 has no member, so any code that relies on order or range must use the values,
 * not the positions.
 */
using ProtoBuf;

namespace AcierProtocol
{
    [ProtoContract()]
    public enum EObjective
    {

        [ProtoEnum(Name = "Deliver", Value = 0)]
        Deliver = 0,

        [ProtoEnum(Name = "DeliverNotoriety", Value = 1)]
        DeliverNotoriety = 1,

        [ProtoEnum(Name = "GetInRangeStatic", Value = 2)]
        GetInRangeStatic = 2,

        /// <summary>
        /// GetInRangeMobile is declared here but numbered 17, so it sorts after Escape (16) by
        /// value even though it sits next to GetInRangeStatic (2).
        /// </summary>
        [ProtoEnum(Name = "GetInRangeMobile", Value = 17)]
        GetInRangeMobile = 17,

        [ProtoEnum(Name = "Kill", Value = 3)]
        Kill = 3,

        [ProtoEnum(Name = "KillEnemyType", Value = 4)]
        KillEnemyType = 4,

        [ProtoEnum(Name = "NotorietyObjective", Value = 5)]
        NotorietyObjective = 5,

        [ProtoEnum(Name = "NpcInteraction", Value = 6)]
        NpcInteraction = 6,

        [ProtoEnum(Name = "Parkour", Value = 7)]
        Parkour = 7,

        [ProtoEnum(Name = "TimeLimitObjective", Value = 8)]
        TimeLimitObjective = 8,

        /// <summary>
        /// Loot is 9 and the next member is 11, so 10 names no objective.
        /// </summary>
        [ProtoEnum(Name = "Loot", Value = 9)]
        Loot = 9,

        [ProtoEnum(Name = "BecomeAnonymous", Value = 11)]
        BecomeAnonymous = 11,

        [ProtoEnum(Name = "StayInRangeStatic", Value = 12)]
        StayInRangeStatic = 12,

        [ProtoEnum(Name = "StayInRangeMobile", Value = 13)]
        StayInRangeMobile = 13,

        [ProtoEnum(Name = "LimitObjective", Value = 14)]
        LimitObjective = 14,

        [ProtoEnum(Name = "SkillLimit", Value = 15)]
        SkillLimit = 15,

        [ProtoEnum(Name = "Escape", Value = 16)]
        Escape = 16,

        [ProtoEnum(Name = "Identify", Value = 18)]
        Identify = 18,

        [ProtoEnum(Name = "Escort", Value = 19)]
        Escort = 19,

        /// <summary>
        /// GetToNextStart holds 20, the highest value, so a new objective would take 21 to stay
        /// clear of every existing number.
        /// </summary>
        [ProtoEnum(Name = "GetToNextStart", Value = 20)]
        GetToNextStart = 20,
    }
}
