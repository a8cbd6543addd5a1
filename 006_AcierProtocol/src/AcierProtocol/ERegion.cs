/*
 * Names the game regions as a protobuf-net enum sent by its consecutive Values 0 to 9. Animus is
 * 0, so an unset value reads as Animus.
 */
using ProtoBuf;
namespace AcierProtocol
{
	[ProtoContract(Name=@"ERegion")]
	public enum ERegion
	{
		[ProtoEnum(Name=@"Animus", Value=0)]
		Animus = 0,
		[ProtoEnum(Name=@"Monteriggioni", Value=1)]
		Monteriggioni = 1,
		[ProtoEnum(Name=@"Firenze_Palazzo", Value=2)]
		Firenze_Palazzo = 2,
		[ProtoEnum(Name=@"Firenze_SantaCroce", Value=3)]
		Firenze_SantaCroce = 3,
		[ProtoEnum(Name=@"Roma_Coloseum", Value=4)]
		Roma_Coloseum = 4,
		[ProtoEnum(Name=@"Roma_SanAngelo", Value=5)]
		Roma_SanAngelo = 5,
		[ProtoEnum(Name=@"Venezia", Value=6)]
		Venezia = 6,
		[ProtoEnum(Name=@"Montreal", Value=7)]
		Montreal = 7,
		[ProtoEnum(Name=@"Boston", Value=8)]
		Boston = 8,
		[ProtoEnum(Name=@"CentralAmerica", Value=9)]
		CentralAmerica = 9
	}
}
