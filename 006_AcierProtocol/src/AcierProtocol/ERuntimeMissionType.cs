/*
 * Names the two runtime mission kinds as a protobuf-net enum. With no 0 member,
 * default(ERuntimeMissionType) names no member.
 */
using ProtoBuf;
namespace AcierProtocol
{
	[ProtoContract(Name=@"ERuntimeMissionType")]
	public enum ERuntimeMissionType
	{
		[ProtoEnum(Name=@"RandomMission", Value=1)]
		RandomMission = 1,
		[ProtoEnum(Name=@"StoryMission", Value=2)]
		StoryMission = 2
	}
}
