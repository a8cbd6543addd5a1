using System;
using System.ComponentModel;
using ProtoBuf;

namespace AcierProtocol
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="GetStaticsResponse")]
	public class GetStaticsResponse : global::ProtoBuf.IExtensible
	{
		private XpPerLevelTable _xpPerLevelTable;
		private AvatarClassDefinitions _avatarClassDefinitions;
		private ItemDecryptionRanges _itemDecryptionRanges;
		private LocationUnlockMappings _locationUnlockMappings;
		private ItemSellMapping _itemSellMapping;
		private TimeTable _timeTable;
		private TimeToHardCurrencyMapping _timeToHardCurrencyMapping;
		private ShopTable _shopTable;
		private ItemDecryptionMapping _itemDecryptionMapping;
		private InventorySlotCostsMapping _inventorySlotCostsMapping;
		private AssassinSlotCostsMapping _assassinSlotCostsMapping;
		private Globals _globals;
		private AssassinLevelToMissionBudget _assassinLevelToMissionBudget;
		private MissionCatalog _missionCatalog;
		private MissionConfigurations _missionConfigurations;
		private LevelSliceToRewardMapping _levelSliceToRewardMapping;
		private RandomNumberBlob _randomNumberBlob;
		private MissionBlackList _missionBlackList;
		private MaxFriendsMapping _maxFriendsMapping;
		private ShopTable _hcShopTable;
		private int _levelSliceWidth;
		private StoryMissionRewardMapping _storyMissionRewardMapping;
		private global::ProtoBuf.IExtension extensionObject;
		public GetStaticsResponse()
		{
		}
		[global::ProtoBuf.ProtoMember(1, IsRequired=false, Name="xpPerLevelTable", DataFormat=global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
		public XpPerLevelTable xpPerLevelTable
		{
			set
			{
			}
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired=false, Name="avatarClassDefinitions", DataFormat=global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
		public AvatarClassDefinitions avatarClassDefinitions
		{
			set
			{
			}
		}
		[global::ProtoBuf.ProtoMember(3, IsRequired=false, Name="itemDecryptionRanges", DataFormat=global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
		public ItemDecryptionRanges itemDecryptionRanges
		{
			set
			{
			}
		}
		[global::ProtoBuf.ProtoMember(4, IsRequired=false, Name="locationUnlockMappings", DataFormat=global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
		public LocationUnlockMappings locationUnlockMappings
		{
			set
			{
			}
		}
		[global::ProtoBuf.ProtoMember(5, IsRequired=false, Name="itemSellMapping", DataFormat=global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
		public ItemSellMapping itemSellMapping
		{
			set
			{
			}
		}
		[global::ProtoBuf.ProtoMember(7, IsRequired=false, Name="timeTable", DataFormat=global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
		public TimeTable timeTable
		{
			set
			{
			}
		}
		[global::ProtoBuf.ProtoMember(8, IsRequired=false, Name="timeToHardCurrencyMapping", DataFormat=global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
		public TimeToHardCurrencyMapping timeToHardCurrencyMapping
		{
			set
			{
			}
		}
		[global::ProtoBuf.ProtoMember(9, IsRequired=false, Name="shopTable", DataFormat=global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
		public ShopTable shopTable
		{
			set
			{
			}
		}
		[global::ProtoBuf.ProtoMember(10, IsRequired=false, Name="itemDecryptionMapping", DataFormat=global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
		public ItemDecryptionMapping itemDecryptionMapping
		{
			set
			{
			}
		}
		[global::ProtoBuf.ProtoMember(11, IsRequired=false, Name="inventorySlotCostsMapping", DataFormat=global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
		public InventorySlotCostsMapping inventorySlotCostsMapping
		{
			set
			{
			}
		}
		[global::ProtoBuf.ProtoMember(12, IsRequired=false, Name="assassinSlotCostsMapping", DataFormat=global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
		public AssassinSlotCostsMapping assassinSlotCostsMapping
		{
			set
			{
			}
		}
		[global::ProtoBuf.ProtoMember(13, IsRequired=false, Name="globals", DataFormat=global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
		public Globals globals
		{
			set
			{
			}
		}
		[global::ProtoBuf.ProtoMember(14, IsRequired=false, Name="assassinLevelToMissionBudget", DataFormat=global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
		public AssassinLevelToMissionBudget assassinLevelToMissionBudget
		{
			set
			{
			}
		}
		[global::ProtoBuf.ProtoMember(15, IsRequired=false, Name="missionCatalog", DataFormat=global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
		public MissionCatalog missionCatalog
		{
			set
			{
			}
		}
		[global::ProtoBuf.ProtoMember(16, IsRequired=false, Name="missionConfigurations", DataFormat=global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
		public MissionConfigurations missionConfigurations
		{
			set
			{
			}
		}
		[global::ProtoBuf.ProtoMember(17, IsRequired=false, Name="levelSliceToRewardMapping", DataFormat=global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
		public LevelSliceToRewardMapping levelSliceToRewardMapping
		{
			set
			{
			}
		}
		[global::ProtoBuf.ProtoMember(18, IsRequired=false, Name="randomNumberBlob", DataFormat=global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
		public RandomNumberBlob randomNumberBlob
		{
			set
			{
			}
		}
		[global::ProtoBuf.ProtoMember(20, IsRequired=false, Name="missionBlackList", DataFormat=global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
		public MissionBlackList missionBlackList
		{
			set
			{
			}
		}
		[global::ProtoBuf.ProtoMember(21, IsRequired=false, Name="maxFriendsMapping", DataFormat=global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
		public MaxFriendsMapping maxFriendsMapping
		{
			set
			{
			}
		}
		[global::ProtoBuf.ProtoMember(22, IsRequired=false, Name="hcShopTable", DataFormat=global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
		public ShopTable hcShopTable
		{
			set
			{
			}
		}
		[global::ProtoBuf.ProtoMember(25, IsRequired=false, Name="levelSliceWidth", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
		public int levelSliceWidth
		{
			set
			{
			}
		}
		[global::ProtoBuf.ProtoMember(26, IsRequired=false, Name="storyMissionRewardMapping", DataFormat=global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
		public StoryMissionRewardMapping storyMissionRewardMapping
		{
			set
			{
			}
		}
	}
}
