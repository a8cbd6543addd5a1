/*
 * Names the shop categories as a protobuf-net enum sent by Value. The numbering starts at 1, so
 * default(EShopCategory) is 0 and names no member.
 */
using ProtoBuf;
namespace AcierProtocol
{
	[ProtoContract(Name=@"EShopCategory")]
	public enum EShopCategory
	{
		[ProtoEnum(Name=@"Shopcat_HcPackage", Value=1)]
		Shopcat_HcPackage = 1,
		[ProtoEnum(Name=@"Shopcat_Premium", Value=2)]
		Shopcat_Premium = 2,
		[ProtoEnum(Name=@"Shopcat_Modules", Value=3)]
		Shopcat_Modules = 3,
		/// <summary>
		/// Member names mix Shopcat_ prefixes with upper-case names; each schema Name matches its
		/// identifier exactly.
		/// </summary>
		[ProtoEnum(Name=@"COINS", Value=4)]
		COINS = 4,
		[ProtoEnum(Name=@"STAGECOINS", Value=5)]
		STAGECOINS = 5,
		[ProtoEnum(Name=@"Shopcat_Decryption", Value=6)]
		Shopcat_Decryption = 6,
		[ProtoEnum(Name=@"Shopcat_Outfits", Value=7)]
		Shopcat_Outfits = 7,
		[ProtoEnum(Name=@"SKILLTRAINING", Value=8)]
		SKILLTRAINING = 8,
		[ProtoEnum(Name=@"HIRELING", Value=9)]
		HIRELING = 9
	}
}
