/*
 * Store platforms a product can be sold on, as protobuf numbers them; IOS (1) is the only one.
 */
using ProtoBuf;
namespace AcierProtocol
{
	[ProtoContract(Name=@"EProductPlatform")]
	public enum EProductPlatform
	{
		[ProtoEnum(Name=@"IOS", Value=1)]
		IOS = 1
	}
}
