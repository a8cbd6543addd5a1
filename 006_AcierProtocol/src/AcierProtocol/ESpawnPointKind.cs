/*
 * Names the spawn point kinds as a protobuf-net enum whose Values are distinct powers of two, from
 * 1 to 1024. A bitwise OR of two kinds yields a number that names no single member. For example,
 * Player | Cover gives 5. Because there is no Flags attribute, ToString on such a value prints the
 * number.
 */
using ProtoBuf;
namespace AcierProtocol
{
	[ProtoContract(Name=@"ESpawnPointKind")]
	public enum ESpawnPointKind
	{
		[ProtoEnum(Name=@"Player", Value=1)]
		Player = 1,
		[ProtoEnum(Name=@"EnemyGround", Value=2)]
		EnemyGround = 2,
		[ProtoEnum(Name=@"Cover", Value=4)]
		Cover = 4,
		[ProtoEnum(Name=@"ObjectiveLong", Value=8)]
		ObjectiveLong = 8,
		[ProtoEnum(Name=@"Thieves", Value=16)]
		Thieves = 16,
		[ProtoEnum(Name=@"Courtesans", Value=32)]
		Courtesans = 32,
		[ProtoEnum(Name=@"Doctor", Value=64)]
		Doctor = 64,
		[ProtoEnum(Name=@"EnemyRoof", Value=128)]
		EnemyRoof = 128,
		[ProtoEnum(Name=@"ObjectiveMedium", Value=256)]
		ObjectiveMedium = 256,
		[ProtoEnum(Name=@"Captives", Value=512)]
		Captives = 512,
		[ProtoEnum(Name=@"Tail", Value=1024)]
		Tail = 1024
	}
}
