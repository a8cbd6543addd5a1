/*
 * Protobuf-net response that bundles many game-data tables into one message: each table is a
 * nested message at its own tag, alongside one integer. Every member is optional with a null or
 * zero default, so a sender may leave out any subset and a reader sees null for each missing
 * table. Tags are not contiguous: no property uses 6, 19, 23 or 24, so data arriving under those
 * numbers lands in the extension object rather than in a property. Nothing here checks that the
 * tables agree with one another.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace AcierProtocol
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="GetStaticsResponse")]
	public partial class GetStaticsResponse : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// The constructor sets none of these fields, so a new or partially read response has null
		/// for every table that was not present.
		/// </summary>
		private XpPerLevelTable _xpPerLevelTable;
		private AvatarClassDefinitions _avatarClassDefinitions;
		private ItemDecryptionRanges _itemDecryptionRanges;
		private LocationUnlockMappings _locationUnlockMappings;
		private ItemSellMapping _itemSellMapping;
		private TimeTable _timeTable;
		private TimeToHardCurrencyMapping _timeToHardCurrencyMapping;
		/// <summary>
		/// shopTable and hcShopTable share the ShopTable type but sit at tags 9 and 22, so they are
		/// read and written independently of each other.
		/// </summary>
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
		/// <summary>
		/// Starts at 0, matching DefaultValue(0); 0 is not written, so a missing value and an
		/// explicit 0 look the same to the reader.
		/// </summary>
		private int _levelSliceWidth;
		private StoryMissionRewardMapping _storyMissionRewardMapping;
		/// <summary>
		/// Holds fields whose tags no property claims, for example 6 or 19, so they are written
		/// back out if this object is serialized again.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		public GetStaticsResponse()
		{
		}
		/// <summary>
		/// Tag 1; with IsRequired=false and a null default this table may be absent, and
		/// protobuf-net then leaves the property null rather than creating an empty table.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired=false, Name="xpPerLevelTable", DataFormat=global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
		public XpPerLevelTable xpPerLevelTable
		{
			get { return _xpPerLevelTable; }
			set
			{
				_xpPerLevelTable = value;
			}
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired=false, Name="avatarClassDefinitions", DataFormat=global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
		public AvatarClassDefinitions avatarClassDefinitions
		{
			get { return _avatarClassDefinitions; }
			set
			{
				_avatarClassDefinitions = value;
			}
		}
		[global::ProtoBuf.ProtoMember(3, IsRequired=false, Name="itemDecryptionRanges", DataFormat=global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
		public ItemDecryptionRanges itemDecryptionRanges
		{
			get { return _itemDecryptionRanges; }
			set
			{
				_itemDecryptionRanges = value;
			}
		}
		[global::ProtoBuf.ProtoMember(4, IsRequired=false, Name="locationUnlockMappings", DataFormat=global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
		public LocationUnlockMappings locationUnlockMappings
		{
			get { return _locationUnlockMappings; }
			set
			{
				_locationUnlockMappings = value;
			}
		}
		[global::ProtoBuf.ProtoMember(5, IsRequired=false, Name="itemSellMapping", DataFormat=global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
		public ItemSellMapping itemSellMapping
		{
			get { return _itemSellMapping; }
			set
			{
				_itemSellMapping = value;
			}
		}
		/// <summary>
		/// Tag 7 follows tag 5: no property uses tag 6, and any data sent under 6 goes to the
		/// extension object.
		/// </summary>
		[global::ProtoBuf.ProtoMember(7, IsRequired=false, Name="timeTable", DataFormat=global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
		public TimeTable timeTable
		{
			get { return _timeTable; }
			set
			{
				_timeTable = value;
			}
		}
		[global::ProtoBuf.ProtoMember(8, IsRequired=false, Name="timeToHardCurrencyMapping", DataFormat=global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
		public TimeToHardCurrencyMapping timeToHardCurrencyMapping
		{
			get { return _timeToHardCurrencyMapping; }
			set
			{
				_timeToHardCurrencyMapping = value;
			}
		}
		/// <summary>
		/// Tag 9 holds the same ShopTable type found at tag 1 of GetProductIdentifierResponse; a
		/// tag number only has meaning inside its own message contract.
		/// </summary>
		[global::ProtoBuf.ProtoMember(9, IsRequired=false, Name="shopTable", DataFormat=global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
		public ShopTable shopTable
		{
			get { return _shopTable; }
			set
			{
				_shopTable = value;
			}
		}
		[global::ProtoBuf.ProtoMember(10, IsRequired=false, Name="itemDecryptionMapping", DataFormat=global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
		public ItemDecryptionMapping itemDecryptionMapping
		{
			get { return _itemDecryptionMapping; }
			set
			{
				_itemDecryptionMapping = value;
			}
		}
		[global::ProtoBuf.ProtoMember(11, IsRequired=false, Name="inventorySlotCostsMapping", DataFormat=global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
		public InventorySlotCostsMapping inventorySlotCostsMapping
		{
			get { return _inventorySlotCostsMapping; }
			set
			{
				_inventorySlotCostsMapping = value;
			}
		}
		[global::ProtoBuf.ProtoMember(12, IsRequired=false, Name="assassinSlotCostsMapping", DataFormat=global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
		public AssassinSlotCostsMapping assassinSlotCostsMapping
		{
			get { return _assassinSlotCostsMapping; }
			set
			{
				_assassinSlotCostsMapping = value;
			}
		}
		[global::ProtoBuf.ProtoMember(13, IsRequired=false, Name="globals", DataFormat=global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
		public Globals globals
		{
			get { return _globals; }
			set
			{
				_globals = value;
			}
		}
		[global::ProtoBuf.ProtoMember(14, IsRequired=false, Name="assassinLevelToMissionBudget", DataFormat=global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
		public AssassinLevelToMissionBudget assassinLevelToMissionBudget
		{
			get { return _assassinLevelToMissionBudget; }
			set
			{
				_assassinLevelToMissionBudget = value;
			}
		}
		[global::ProtoBuf.ProtoMember(15, IsRequired=false, Name="missionCatalog", DataFormat=global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
		public MissionCatalog missionCatalog
		{
			get { return _missionCatalog; }
			set
			{
				_missionCatalog = value;
			}
		}
		[global::ProtoBuf.ProtoMember(16, IsRequired=false, Name="missionConfigurations", DataFormat=global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
		public MissionConfigurations missionConfigurations
		{
			get { return _missionConfigurations; }
			set
			{
				_missionConfigurations = value;
			}
		}
		[global::ProtoBuf.ProtoMember(17, IsRequired=false, Name="levelSliceToRewardMapping", DataFormat=global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
		public LevelSliceToRewardMapping levelSliceToRewardMapping
		{
			get { return _levelSliceToRewardMapping; }
			set
			{
				_levelSliceToRewardMapping = value;
			}
		}
		/// <summary>
		/// Tag 18; the setter stores the reference, so assigning replaces the whole nested object
		/// rather than merging into it.
		/// </summary>
		[global::ProtoBuf.ProtoMember(18, IsRequired=false, Name="randomNumberBlob", DataFormat=global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
		public RandomNumberBlob randomNumberBlob
		{
			get { return _randomNumberBlob; }
			set
			{
				_randomNumberBlob = value;
			}
		}
		/// <summary>
		/// Tag 20 follows 18: tag 19 is unused here.
		/// </summary>
		[global::ProtoBuf.ProtoMember(20, IsRequired=false, Name="missionBlackList", DataFormat=global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
		public MissionBlackList missionBlackList
		{
			get { return _missionBlackList; }
			set
			{
				_missionBlackList = value;
			}
		}
		[global::ProtoBuf.ProtoMember(21, IsRequired=false, Name="maxFriendsMapping", DataFormat=global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
		public MaxFriendsMapping maxFriendsMapping
		{
			get { return _maxFriendsMapping; }
			set
			{
				_maxFriendsMapping = value;
			}
		}
		/// <summary>
		/// Tag 22; tags 23 and 24 are unused before levelSliceWidth at 25.
		/// </summary>
		[global::ProtoBuf.ProtoMember(22, IsRequired=false, Name="hcShopTable", DataFormat=global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
		public ShopTable hcShopTable
		{
			get { return _hcShopTable; }
			set
			{
				_hcShopTable = value;
			}
		}
		/// <summary>
		/// TwosComplement writes a plain varint: small positive widths take one or two bytes, while
		/// any negative value takes ten.
		/// </summary>
		[global::ProtoBuf.ProtoMember(25, IsRequired=false, Name="levelSliceWidth", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
		public int levelSliceWidth
		{
			get { return _levelSliceWidth; }
			set
			{
				_levelSliceWidth = value;
			}
		}
		/// <summary>
		/// Tag 26 is the highest tag in this contract.
		/// </summary>
		[global::ProtoBuf.ProtoMember(26, IsRequired=false, Name="storyMissionRewardMapping", DataFormat=global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
		public StoryMissionRewardMapping storyMissionRewardMapping
		{
			get { return _storyMissionRewardMapping; }
			set
			{
				_storyMissionRewardMapping = value;
			}
		}
		/// <summary>
		/// Creates the extension store lazily, only when createIfMissing is true; with false and no
		/// unknown fields seen, protobuf-net returns null.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
