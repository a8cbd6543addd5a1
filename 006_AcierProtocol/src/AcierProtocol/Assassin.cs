/*
 * Protobuf-net contract for one assassin: id and name, base and extended class, level and xp,
 * combat stats, appearance guids, equipped items, two sets of skill tiers, training state and
 * skill wheel. Beside these wire fields it adds unserialized helpers for game code. Two static
 * lookups read the xp-per-level table from GuiDatabaseManager.TemplateManager on every call.
 * Several properties wrap the head guid, the class id and the equipped-item list in AssassinHead,
 * AssassinBody, AssassinEquippedItems and a slot-keyed dictionary. The helpers read the backing
 * fields directly, so they show whatever the last decode or setter left there.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;





namespace AcierProtocol
{
	[Serializable]
	[ProtoContract(Name="Assassin")]
	public partial class Assassin: IExtensible
	{
		/// <summary>
		/// The level an assassin with this much experience has, from the statics' xp-per-level table.
		/// </summary>
		public static int GetLevelFromXp(long _xp)
		{
			// Level 1 is the floor. It is returned when the table is null, when it is empty, or
			// when xp is below every threshold.
			int level = 1;
			XpPerLevelTable table = global::Assets.Scripts.UI.Database.GuiDatabaseManager.TemplateManager.XpPerLevelTable;
			if (table != null)
			{
				foreach (XpPerLevelTable.Entry entry in table.entries)
				{
					// Keeps the highest level whose threshold is at or below _xp, so table order
					// does not matter. With entries (1,0), (2,100), (3,250), xp 180 passes levels
					// 1 and 2 but not 3 and gives 2; xp 250 gives 3.
					if (entry.xp <= _xp && entry.level > level)
					{
						level = entry.level;
					}
				}
			}
			return level;
		}

		/// <summary>
		/// The experience at which the given level ends (the next level's threshold; the level's own at the last level).
		/// </summary>
		public static long GetMaxXpForLevel(int _level)
		{
			// 0 is returned when the table is null or holds neither this level nor the next one.
			long maxXp = 0;
			XpPerLevelTable table = global::Assets.Scripts.UI.Database.GuiDatabaseManager.TemplateManager.XpPerLevelTable;
			if (table != null)
			{
				foreach (XpPerLevelTable.Entry entry in table.entries)
				{
					// The next level's entry wins at once, wherever it sits in the scan. With
					// (1,0), (2,100), (3,250), level 2 returns 250.
					if (entry.level == _level + 1)
					{
						return entry.xp;
					}
					// Kept as the fallback for the last level: level 3 in that table finds no
					// level 4 and returns its own 250. If several entries share this level, the
					// last one scanned is kept.
					if (entry.level == _level)
					{
						maxXp = entry.xp;
					}
				}
			}
			return maxXp;
		}

		
		/// <summary>
		/// The wire carries these numbers, which start at 1. None is the field default, so an
		/// assassin whose class is None writes nothing for that field.
		/// </summary>
		[ProtoContract(Name="EClassTypeId")]
		public enum EClassTypeId
		{
			
			[ProtoEnum(Name="None", Value=1)]
			None = 1,
			
			[ProtoEnum(Name="Berserker", Value=2)]
			Berserker = 2,
			
			[ProtoEnum(Name="Shadowblade", Value=3)]
			Shadowblade = 3,
			
			[ProtoEnum(Name="Trickster", Value=4)]
			Trickster = 4,
			
			[ProtoEnum(Name="Thief", Value=5)]
			Thief = 5,
			
			[ProtoEnum(Name="TUTORIAL", Value=6)]
			TUTORIAL = 6}
		
		/// <summary>
		/// Unlike the other strings, it has no initializer, so it stays null until set or decoded.
		/// It is required and has no DefaultValue, so default-skipping never applies to it.
		/// </summary>
		private string _id;
		private string _name = "";
		private int _skillPoints;
		/// <summary>
		/// Both class ids start at None, which matches their DefaultValue, so None is omitted on
		/// the wire.
		/// </summary>
		private AcierProtocol.Assassin.EClassTypeId _classTypeId = AcierProtocol.Assassin.EClassTypeId.None;
		private AcierProtocol.Assassin.EClassTypeId _extendedClassTypeId = AcierProtocol.Assassin.EClassTypeId.None;
		private int _level;
		/// <summary>
		/// xp and level are separate stored fields. The setters do not keep level in step with
		/// GetLevelFromXp(xp).
		/// </summary>
		private long _xp;
		private long _hitPoints;
		private long _strength;
		private long _precision;
		private long _baseWeapon;
		private long _armoreRating;
		private long _incognito;
		private long _evasion;
		private string _humanoidGuid = "";
		private string _weaponGuid = "";
		private string _headGuid = "";
		/// <summary>
		/// One list backs both equippedItems and EquippableSlots, so an edit through either is seen
		/// by the other. Equipment also sees it, because it reads the list on every get.
		/// </summary>
		private readonly List<EquippedItem> _equippedItems = new List<EquippedItem>();
		/// <summary>
		/// Base tiers, extended tiers, training state and skill wheel all start null and are
		/// skipped while null. An assassin decoded from a message that lacks them keeps null here.
		/// </summary>
		private AssassinSkillTiers _baseClassskillTiers;
		private AssassinSkillTiers _extendedClassskillTiers;
		private AssassinSkillInTraining _assassinSkillInTraining;
		private SkillWheel _skillWheel;
		private int _pointsToSpendForExtendedClass;
		private string _colorSetting = "";
		private IExtension extensionObject;
	
		public Assassin()
		{
		}
		
		[ProtoMember(1, IsRequired = true, Name="id", DataFormat = DataFormat.Default)]
		public string id
		{
			get { return _id; }
			set { _id = value;}
		}
		
		[ProtoMember(2, IsRequired = false, Name="name", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value;}
		}
		
		[ProtoMember(3, IsRequired = false, Name="skillPoints", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int skillPoints
		{
			get { return _skillPoints; }
			set { _skillPoints = value;}
		}
		
		[ProtoMember(4, IsRequired = false, Name="classTypeId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(AcierProtocol.Assassin.EClassTypeId.None)]
		public AcierProtocol.Assassin.EClassTypeId classTypeId
		{
			get { return _classTypeId; }
			set { _classTypeId = value;}
		}
		
		/// <summary>The assassin's class (not serialized: classTypeId is).</summary>
		public AcierProtocol.Assassin.EClassTypeId AvatarType
		{
			get { return classTypeId; }
		}
		
		/// <summary>The class type id as a number (not serialized: classTypeId is).</summary>
		public uint ClassTypeId
		{
			// Reads and writes the same _classTypeId as classTypeId: Thief reads as 5, and setting
			// 5 stores Thief.
			get { return (uint)classTypeId; }
			set { classTypeId = (AcierProtocol.Assassin.EClassTypeId)value; }
		}
		
		[ProtoMember(5, IsRequired = false, Name="extendedClassTypeId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(AcierProtocol.Assassin.EClassTypeId.None)]
		public AcierProtocol.Assassin.EClassTypeId extendedClassTypeId
		{
			get { return _extendedClassTypeId; }
			set { _extendedClassTypeId = value;}
		}
		
		[ProtoMember(6, IsRequired = false, Name="level", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int level
		{
			get { return _level; }
			set { _level = value;}
		}
		
		[ProtoMember(7, IsRequired = false, Name="xp", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0L)]
		public long xp
		{
			get { return _xp; }
			set { _xp = value;}
		}
		
		[ProtoMember(8, IsRequired = false, Name="hitPoints", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0L)]
		public long hitPoints
		{
			get { return _hitPoints; }
			set { _hitPoints = value;}
		}
		
		[ProtoMember(9, IsRequired = false, Name="strength", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0L)]
		public long strength
		{
			get { return _strength; }
			set { _strength = value;}
		}
		
		[ProtoMember(10, IsRequired = false, Name="precision", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0L)]
		public long precision
		{
			get { return _precision; }
			set { _precision = value;}
		}
		
		[ProtoMember(11, IsRequired = false, Name="baseWeapon", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0L)]
		public long baseWeapon
		{
			get { return _baseWeapon; }
			set { _baseWeapon = value;}
		}
		
		[ProtoMember(12, IsRequired = false, Name="armoreRating", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0L)]
		public long armoreRating
		{
			get { return _armoreRating; }
			set { _armoreRating = value;}
		}
		
		[ProtoMember(13, IsRequired = false, Name="incognito", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0L)]
		public long incognito
		{
			get { return _incognito; }
			set { _incognito = value;}
		}
		
		[ProtoMember(14, IsRequired = false, Name="evasion", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0L)]
		public long evasion
		{
			get { return _evasion; }
			set { _evasion = value;}
		}
		
		[ProtoMember(15, IsRequired = false, Name="humanoidGuid", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string humanoidGuid
		{
			get { return _humanoidGuid; }
			set { _humanoidGuid = value;}
		}
		
		[ProtoMember(16, IsRequired = false, Name="weaponGuid", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string weaponGuid
		{
			get { return _weaponGuid; }
			set { _weaponGuid = value;}
		}
		
		[ProtoMember(17, IsRequired = false, Name="headGuid", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string headGuid
		{
			get { return _headGuid; }
			set { _headGuid = value;}
		}

		/// <summary>The assassin's equipment slots as the inventory screen sees them: its equipped items.</summary>
		public List<EquippedItem> EquippableSlots
		{
			get { return _equippedItems; }
		}

		/// <summary>
		/// Tag 18 is followed by 20 in this contract. Tags identify fields on the wire, so they
		/// must keep their numbers.
		/// </summary>
		[ProtoMember(18, Name="equippedItems", DataFormat = DataFormat.Default)]
		public List<EquippedItem> equippedItems
		{
			get { return _equippedItems; }
		}
		
		[ProtoMember(20, IsRequired = false, Name="baseClassskillTiers", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public AssassinSkillTiers baseClassskillTiers
		{
			get { return _baseClassskillTiers; }
			set { _baseClassskillTiers = value;}
		}
		
		[ProtoMember(21, IsRequired = false, Name="extendedClassskillTiers", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public AssassinSkillTiers extendedClassskillTiers
		{
			get { return _extendedClassskillTiers; }
			set { _extendedClassskillTiers = value;}
		}
		
		[ProtoMember(22, IsRequired = false, Name="assassinSkillInTraining", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public AssassinSkillInTraining assassinSkillInTraining
		{
			get { return _assassinSkillInTraining; }
			set { _assassinSkillInTraining = value;}
		}
		
		[ProtoMember(23, IsRequired = false, Name="skillWheel", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public SkillWheel skillWheel
		{
			get { return _skillWheel; }
			set { _skillWheel = value;}
		}
		
		[ProtoMember(24, IsRequired = false, Name="pointsToSpendForExtendedClass", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int pointsToSpendForExtendedClass
		{
			get { return _pointsToSpendForExtendedClass; }
			set { _pointsToSpendForExtendedClass = value;}
		}
		
		[ProtoMember(25, IsRequired = false, Name="colorSetting", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string colorSetting
		{
			get { return _colorSetting; }
			set { _colorSetting = value;}
		}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

		/// <summary>
		/// The assassin's id, as the game database names it.
		/// </summary>
		public string GameID
		{
			// Reads _id directly, so it is null for an assassin whose id was never set or decoded.
			get { return _id; }
		}

		/// <summary>
		/// The assassin's head (its head model and material).
		/// </summary>
		public AssassinHead Head
		{
			// Builds a new AssassinHead from headGuid on every get, so two reads give two objects.
			// An empty guid is passed on unchanged.
			get { return new AssassinHead(_headGuid); }
		}

		/// <summary>
		/// The assassin's body, as its class wears it.
		/// </summary>
		public AssassinBody Body
		{
			// Built from the base class id alone; extendedClassTypeId plays no part.
			get { return new AssassinBody(_classTypeId); }
		}

		/// <summary>
		/// The equipped items by what they are worn as.
		/// </summary>
		public AssassinEquippedItems EquippedItems
		{
			// A new wrapper on every get, constructed from the live _equippedItems list.
			get { return new AssassinEquippedItems(_equippedItems); }
		}

		/// <summary>
		/// The equipped items by equipment slot.
		/// </summary>
		public Dictionary<EquipmentSlotType, Item> Equipment
		{
			get
			{
				// Rebuilt on every get, so each caller gets a fresh dictionary. Adding or removing
				// list entries later does not change a dictionary already handed out.
				Dictionary<EquipmentSlotType, Item> equipment = new Dictionary<EquipmentSlotType, Item>();
				foreach (EquippedItem equippedItem in _equippedItems)
				{
					// Entries without an item are skipped, so an empty slot is absent from the
					// dictionary instead of mapping to null.
					if (equippedItem.item != null)
					{
						// The indexer overwrites. Two entries that map to the same slot leave only
						// the later one, and every slot the switch below does not list maps to
						// HeadGear_Head, so all such slots share that key.
						equipment[ToEquipmentSlot(equippedItem.slot)] = equippedItem.item;
					}
				}
				return equipment;
			}
		}

		/// <summary>The skill tiers of the assassin's class, null when the profile that carries the assassin (a friend's) left them out.</summary>
		public AssassinSkillTiers ClassInfo
		{
			get { return _baseClassskillTiers; }
		}

		/// <summary>The skill tiers of the class the assassin trains now: the extended class once chosen, else the base class.</summary>
		public AssassinSkillTiers TierInfo
		{
			// Takes the extended tiers only when the two class ids differ and the extended tiers
			// are present. Base Berserker with extended Shadowblade and extended tiers sent gives
			// the extended tiers. Equal ids, or missing extended tiers, fall back to the base
			// tiers, which may themselves be null.
			get { return _extendedClassTypeId != _classTypeId && _extendedClassskillTiers != null ? _extendedClassskillTiers : _baseClassskillTiers; }
		}

		private static EquipmentSlotType ToEquipmentSlot(EInventorySlot _slot)
		{
			switch (_slot)
			{
				case EInventorySlot.SlotWeapon: return EquipmentSlotType.Weapon_Primary;
				case EInventorySlot.SlotBoots: return EquipmentSlotType.Boots;
				case EInventorySlot.SlotLegs: return EquipmentSlotType.Legs;
				case EInventorySlot.SlotChest: return EquipmentSlotType.Chest;
				case EInventorySlot.SlotArms: return EquipmentSlotType.Arms;
				case EInventorySlot.SlotShoulder: return EquipmentSlotType.Shoulder;
				case EInventorySlot.SlotInsignia: return EquipmentSlotType.Insignia;
				// Any slot not listed above falls here, including a value with no named member.
				default: return EquipmentSlotType.HeadGear_Head;
			}
		}
	}
	
}
