/*
 * Names resource kinds such as currencies, decryption algorithms and memory hacks as a
 * protobuf-net enum sent by Value. No member is 0, so default(EResourceType) names no member.
 */
using ProtoBuf;
namespace AcierProtocol
{
	[ProtoContract(Name=@"EResourceType")]
	public enum EResourceType
	{
		[ProtoEnum(Name=@"HardCurrency", Value=1)]
		HardCurrency = 1,
		[ProtoEnum(Name=@"SoftCurrency", Value=2)]
		SoftCurrency = 2,
		[ProtoEnum(Name=@"SocialCurrency", Value=3)]
		SocialCurrency = 3,
		/// <summary>
		/// Values 4 and 5 are unused; the numbering resumes at 6 with the three decrypted key
		/// algorithms.
		/// </summary>
		[ProtoEnum(Name=@"DecryptedKeyAlgorithm1", Value=6)]
		DecryptedKeyAlgorithm1 = 6,
		[ProtoEnum(Name=@"DecryptedKeyAlgorithm2", Value=7)]
		DecryptedKeyAlgorithm2 = 7,
		[ProtoEnum(Name=@"DecryptedKeyAlgorithm3", Value=8)]
		DecryptedKeyAlgorithm3 = 8,
		/// <summary>
		/// The MemoryHack members fill the run 9 to 16 consecutively, one number per equipment slot
		/// name.
		/// </summary>
		[ProtoEnum(Name=@"MemoryHackWeapon", Value=9)]
		MemoryHackWeapon = 9,
		[ProtoEnum(Name=@"MemoryHackBoots", Value=10)]
		MemoryHackBoots = 10,
		[ProtoEnum(Name=@"MemoryHackLegs", Value=11)]
		MemoryHackLegs = 11,
		[ProtoEnum(Name=@"MemoryHackChest", Value=12)]
		MemoryHackChest = 12,
		[ProtoEnum(Name=@"MemoryHackArms", Value=13)]
		MemoryHackArms = 13,
		[ProtoEnum(Name=@"MemoryHackShoulder", Value=14)]
		MemoryHackShoulder = 14,
		[ProtoEnum(Name=@"MemoryHackInsignia", Value=15)]
		MemoryHackInsignia = 15,
		[ProtoEnum(Name=@"MemoryHackOutfit", Value=16)]
		MemoryHackOutfit = 16,
		[ProtoEnum(Name=@"EncryptedItem", Value=17)]
		EncryptedItem = 17,
		[ProtoEnum(Name=@"AssassinSlot", Value=18)]
		AssassinSlot = 18
	}
}
