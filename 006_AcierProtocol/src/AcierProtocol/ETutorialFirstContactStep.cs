/*
 * Names the first-contact tutorial steps as a protobuf-net enum sent by Value. The members are
 * numbered consecutively from 0 to 21 in listing order, so comparing two values compares their
 * positions in the list. TutFcIntroMission is 0 and is the default. Inserting a step in the middle
 * would mean renumbering the later members, which changes the meaning of any value already stored
 * or sent. A new member therefore takes 22 or above.
 */
using ProtoBuf;
namespace AcierProtocol
{
	[ProtoContract(Name=@"ETutorialFirstContactStep")]
	public enum ETutorialFirstContactStep
	{
		[ProtoEnum(Name=@"TutFcIntroMission", Value=0)]
		TutFcIntroMission = 0,
		[ProtoEnum(Name=@"TutFcEula", Value=1)]
		TutFcEula = 1,
		[ProtoEnum(Name=@"TutFcProfileCreation", Value=2)]
		TutFcProfileCreation = 2,
		[ProtoEnum(Name=@"TutFcWelcomeScreen", Value=3)]
		TutFcWelcomeScreen = 3,
		[ProtoEnum(Name=@"TutFcAssassinCreation", Value=4)]
		TutFcAssassinCreation = 4,
		[ProtoEnum(Name=@"TutFcGuideEraSelect", Value=5)]
		TutFcGuideEraSelect = 5,
		[ProtoEnum(Name=@"TutFcGuideLocationSelect", Value=6)]
		TutFcGuideLocationSelect = 6,
		[ProtoEnum(Name=@"TutFcGuideMissionSelect", Value=7)]
		TutFcGuideMissionSelect = 7,
		[ProtoEnum(Name=@"TutFcGuideLoadout", Value=8)]
		TutFcGuideLoadout = 8,
		[ProtoEnum(Name=@"TutFcGuideHirelingSelect", Value=9)]
		TutFcGuideHirelingSelect = 9,
		[ProtoEnum(Name=@"TutFcGuideAssassinsTab", Value=10)]
		TutFcGuideAssassinsTab = 10,
		[ProtoEnum(Name=@"TutFcGuideDecrypt", Value=11)]
		TutFcGuideDecrypt = 11,
		[ProtoEnum(Name=@"TutFcGuideAddEncryptedItems", Value=12)]
		TutFcGuideAddEncryptedItems = 12,
		[ProtoEnum(Name=@"TutFcGuideAddWeaponHack", Value=13)]
		TutFcGuideAddWeaponHack = 13,
		[ProtoEnum(Name=@"TutFcGuideAddDecryptAlgorithm", Value=14)]
		TutFcGuideAddDecryptAlgorithm = 14,
		[ProtoEnum(Name=@"TutFcGuidePressDecryptButton", Value=15)]
		TutFcGuidePressDecryptButton = 15,
		[ProtoEnum(Name=@"TutFcGuideClaimDecryptedItem", Value=16)]
		TutFcGuideClaimDecryptedItem = 16,
		[ProtoEnum(Name=@"TutFcGuideDecryptBackToAssassinTab", Value=17)]
		TutFcGuideDecryptBackToAssassinTab = 17,
		[ProtoEnum(Name=@"TutFcGuideInventory", Value=18)]
		TutFcGuideInventory = 18,
		[ProtoEnum(Name=@"TutFcGuideItemSelect", Value=19)]
		TutFcGuideItemSelect = 19,
		[ProtoEnum(Name=@"TutFcGuideItemEquip", Value=20)]
		TutFcGuideItemEquip = 20,
		/// <summary>
		/// TutFcGuideFinished holds the highest value, 21.
		/// </summary>
		[ProtoEnum(Name=@"TutFcGuideFinished", Value=21)]
		TutFcGuideFinished = 21
	}
}
