/*
 * Names the template target kinds as a protobuf-net enum with power-of-two Values 1 to 16. Any OR
 * of them is a distinct number; for example, Escape | Stay gives 9, which no member names.
 */
using ProtoBuf;
namespace AcierProtocol
{
	[ProtoContract(Name=@"ETemplateTargetKind")]
	public enum ETemplateTargetKind
	{
		[ProtoEnum(Name=@"Escape_ETemplateTargetKind", Value=1)]
		Escape_ETemplateTargetKind = 1,
		[ProtoEnum(Name=@"Mission_ETemplateTargetKind", Value=2)]
		Mission_ETemplateTargetKind = 2,
		[ProtoEnum(Name=@"Parkour_ETemplateTargetKind", Value=4)]
		Parkour_ETemplateTargetKind = 4,
		[ProtoEnum(Name=@"Stay_ETemplateTargetKind", Value=8)]
		Stay_ETemplateTargetKind = 8,
		[ProtoEnum(Name=@"LastPosition_ETemplateTargetKind", Value=16)]
		LastPosition_ETemplateTargetKind = 16
	}
}
