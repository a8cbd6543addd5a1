/*
 * Names the placeholder kinds for objective text as a protobuf-net enum sent by Value. Some schema
 * names carry the enum name as a suffix and others are bare, and the suffix is part of the Name
 * string.
 */
using ProtoBuf;
namespace AcierProtocol
{
	[ProtoContract(Name=@"EObjectiveTextPlaceHolder")]
	public enum EObjectiveTextPlaceHolder
	{
		[ProtoEnum(Name=@"Minutes_EObjectiveTextPlaceHolder", Value=0)]
		Minutes_EObjectiveTextPlaceHolder = 0,
		[ProtoEnum(Name=@"Seconds_EObjectiveTextPlaceHolder", Value=1)]
		Seconds_EObjectiveTextPlaceHolder = 1,
		[ProtoEnum(Name=@"TotalSeconds_EObjectiveTextPlaceHolder", Value=2)]
		TotalSeconds_EObjectiveTextPlaceHolder = 2,
		[ProtoEnum(Name=@"Current_EObjectiveTextPlaceHolder", Value=3)]
		Current_EObjectiveTextPlaceHolder = 3,
		[ProtoEnum(Name=@"Count_EObjectiveTextPlaceHolder", Value=4)]
		Count_EObjectiveTextPlaceHolder = 4,
		[ProtoEnum(Name=@"Type_EObjectiveTextPlaceHolder", Value=5)]
		Type_EObjectiveTextPlaceHolder = 5,
		[ProtoEnum(Name=@"Threshold_EObjectiveTextPlaceHolder", Value=6)]
		Threshold_EObjectiveTextPlaceHolder = 6,
		[ProtoEnum(Name=@"ObjectiveStateAlways_EObjectiveTextPlaceHolder", Value=7)]
		ObjectiveStateAlways_EObjectiveTextPlaceHolder = 7,
		[ProtoEnum(Name=@"ObjectiveNonNeutral_EObjectiveTextPlaceHolder", Value=8)]
		ObjectiveNonNeutral_EObjectiveTextPlaceHolder = 8,
		[ProtoEnum(Name=@"SecondaryMinutes_EObjectiveTextPlaceHolder", Value=9)]
		SecondaryMinutes_EObjectiveTextPlaceHolder = 9,
		[ProtoEnum(Name=@"SecondarySeconds_EObjectiveTextPlaceHolder", Value=10)]
		SecondarySeconds_EObjectiveTextPlaceHolder = 10,
		[ProtoEnum(Name=@"SecondaryTotalSeconds_EObjectiveTextPlaceHolder", Value=11)]
		SecondaryTotalSeconds_EObjectiveTextPlaceHolder = 11,
		/// <summary>
		/// None is 12, not 0, so default(EObjectiveTextPlaceHolder) is
		/// Minutes_EObjectiveTextPlaceHolder rather than None.
		/// </summary>
		[ProtoEnum(Name=@"None", Value=12)]
		None = 12,
		[ProtoEnum(Name=@"TypeGuidOnly", Value=13)]
		TypeGuidOnly = 13,
		[ProtoEnum(Name=@"TargetAmount", Value=14)]
		TargetAmount = 14,
		[ProtoEnum(Name=@"TargetName", Value=15)]
		TargetName = 15,
		[ProtoEnum(Name=@"TargetInfo", Value=16)]
		TargetInfo = 16
	}
}
