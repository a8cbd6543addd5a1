/*
 * Names how a shop item's duration is counted, as a protobuf-net enum with no 0 member.
 */
using ProtoBuf;
namespace AcierProtocol
{
	[ProtoContract(Name=@"EShopItemDurationType")]
	public enum EShopItemDurationType
	{
		[ProtoEnum(Name=@"Time", Value=1)]
		Time = 1,
		[ProtoEnum(Name=@"MissionCount", Value=2)]
		MissionCount = 2
	}
}
