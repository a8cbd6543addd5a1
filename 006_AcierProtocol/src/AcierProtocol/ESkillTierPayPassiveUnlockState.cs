/*
 * Names the paid unlock states of a skill tier's passives as a protobuf-net enum with Values 1 to
 * 3. No member is 0.
 */
using ProtoBuf;
namespace AcierProtocol
{
	[ProtoContract(Name=@"ESkillTierPayPassiveUnlockState")]
	public enum ESkillTierPayPassiveUnlockState
	{
		[ProtoEnum(Name=@"PayUnlockedNothing", Value=1)]
		PayUnlockedNothing = 1,
		[ProtoEnum(Name=@"PayUnlockedPassiveOne", Value=2)]
		PayUnlockedPassiveOne = 2,
		[ProtoEnum(Name=@"PayUnlockedPassiveTwo", Value=3)]
		PayUnlockedPassiveTwo = 3
	}
}
