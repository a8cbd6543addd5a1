/*
 * Names how a unit turns at a waypoint, as a protobuf-net enum where None is 0 and the default.
 */
using ProtoBuf;
namespace AcierProtocol
{
	[ProtoContract(Name=@"ERotationAtWaypoint")]
	public enum ERotationAtWaypoint
	{
		[ProtoEnum(Name=@"None", Value=0)]
		None = 0,
		[ProtoEnum(Name=@"RotationOfWaypoint", Value=1)]
		RotationOfWaypoint = 1,
		[ProtoEnum(Name=@"LookingToCenter", Value=2)]
		LookingToCenter = 2
	}
}
