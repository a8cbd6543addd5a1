/*
 * Names the two device platforms as a protobuf-net enum, with AppleDevice as the 0 default.
 */
using ProtoBuf;
namespace AcierProtocol
{
	[ProtoContract(Name=@"EPlatform")]
	public enum EPlatform
	{
		[ProtoEnum(Name=@"AppleDevice", Value=0)]
		AppleDevice = 0,
		[ProtoEnum(Name=@"GoogleDevice", Value=1)]
		GoogleDevice = 1
	}
}
