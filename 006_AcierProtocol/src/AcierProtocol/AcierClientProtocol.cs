/*
 * Holds the message classes that the Acier client and server exchange, each mapped to the wire by
 * protobuf-net's ProtoContract and ProtoMember attributes. A request object is filled, serialized
 * by its tag numbers, and read back into the matching response type, so the tags and field types
 * here form the wire contract with the other side. Optional fields carry DefaultValue attributes
 * that must agree with their field initializers. A few classes, EquippedItem and FriendProfile
 * above all, add unserialized helper properties that read the wire fields and give screens derived
 * values. Every class keeps unknown fields in an extension object, so they survive a
 * read-and-write round trip.
 */
namespace AcierProtocol
{
	#region Messages

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Error")]
	public partial class Error : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Holds the error's category; with no DefaultValue attribute its value on the wire is set
		/// only by the serializer.
		/// </summary>
		private ErrorCategory _category;
		/// <summary>
		/// Holds the code inside the category; together with the category it identifies the error.
		/// </summary>
		private ErrorCode _code;
		        
		/// <summary>
		/// IsRequired makes protobuf-net write tag 1 even when it holds the enum's zero value, so a
		/// receiver always sees an explicit category.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"category", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ErrorCategory category
		{
			get { return _category; }
			set { _category = value; }
		}
		      
		/// <summary>
		/// Tag 2 is written on every serialization, like the category, so both halves of the error
		/// always travel together.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ErrorCode code
		{
			get { return _code; }
			set { _code = value; }
		}
			
		#region IExtensible
		/// <summary>
		/// Backing store for fields the serializer read but this class does not declare; it stays
		/// null until something asks for it.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		#endregion
		/// <summary>
		/// protobuf-net calls this while reading and writing; with createIfMissing false it may
		/// return null, with true it lazily creates the store in extensionObject, so unknown tags
		/// are kept and written back out.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}


	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"DailyRewardMapping")]
	public partial class DailyRewardMapping : global::ProtoBuf.IExtensible
	{        
		/// <summary>
		/// Readonly and created up front, so the getter below never returns null and protobuf-net
		/// appends decoded entries to this same instance.
		/// </summary>
		private readonly global::System.Collections.Generic.List<DailyRewardTable> _dailyRewards = new global::System.Collections.Generic.List<DailyRewardTable>();
		/// <summary>
		/// A repeated field with no setter: each DailyRewardTable in the stream is added in order,
		/// and an empty list writes nothing.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, Name = @"dailyRewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<DailyRewardTable> dailyRewards
		{
			get { return _dailyRewards; }
		}

		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"DailyRewardTable")]
		public partial class DailyRewardTable : global::ProtoBuf.IExtensible
		{        
			/// <summary>
			/// Entries are appended while reading; an empty table serializes as no tag-1 entries at
			/// all.
			/// </summary>
			private readonly global::System.Collections.Generic.List<WeightedLoot> _lootTable = new global::System.Collections.Generic.List<WeightedLoot>();
			[global::ProtoBuf.ProtoMember(1, Name = @"lootTable", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public global::System.Collections.Generic.List<WeightedLoot> lootTable
			{
				get { return _lootTable; }
			}
			
			#region IExtensible
			/// <summary>
			/// Unknown-field store for DailyRewardTable, created on demand as in the other classes.
			/// </summary>
			private global::ProtoBuf.IExtension extensionObject;
			#endregion
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"WeightedLoot")]
		public partial class WeightedLoot : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// Starts at zero, which is also the DefaultValue, so a weight of zero is not written
			/// and a missing weight reads back as zero.
			/// </summary>
			private int _weight;
				    
			/// <summary>
			/// TwosComplement is a plain varint, so a negative weight would take ten bytes on the
			/// wire; values from zero upward stay compact.
			/// </summary>
			[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"weight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int weight
			{
				get { return _weight; }
				set { _weight = value; }
			}
			/// <summary>
			/// Null means the entry carries no item templates; a null nested message is not
			/// written, and reading one with tag 2 absent leaves it null.
			/// </summary>
			private WeightedLoot.ItemTemplates _items = null;
			[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
			[global::System.ComponentModel.DefaultValue(null)]
			public WeightedLoot.ItemTemplates items
			{
				get { return _items; }
				set { _items = value; }
			}
			/// <summary>
			/// Optional, like items; an entry can carry either, both or neither, and the code here
			/// does not enforce a choice.
			/// </summary>
			private Resources _resources = null;
			[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"resources", DataFormat = global::ProtoBuf.DataFormat.Default)]
			[global::System.ComponentModel.DefaultValue(null)]
			public Resources resources
			{
				get { return _resources; }
				set { _resources = value; }
			}

			[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ItemTemplates")]
			public partial class ItemTemplates : global::ProtoBuf.IExtensible
			{        
				/// <summary>
				/// Item template strings in the order received; reading appends to this list and
				/// never replaces it.
				/// </summary>
				private readonly global::System.Collections.Generic.List<string> _itemTemplate = new global::System.Collections.Generic.List<string>();
				[global::ProtoBuf.ProtoMember(1, Name = @"itemTemplate", DataFormat = global::ProtoBuf.DataFormat.Default)]
				public global::System.Collections.Generic.List<string> itemTemplate
				{
					get { return _itemTemplate; }
				}
				
				#region IExtensible
				private global::ProtoBuf.IExtension extensionObject;
				#endregion
				global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
					{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
			}
			
			#region IExtensible
			/// <summary>
			/// Unknown-field store for WeightedLoot itself, separate from the one in its nested
			/// ItemTemplates.
			/// </summary>
			private global::ProtoBuf.IExtension extensionObject;
			#endregion
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
			
		#region IExtensible
		/// <summary>
		/// Unknown-field store for DailyRewardMapping, the outermost of the three nested reward
		/// messages.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		#endregion
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}


	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"DifficultyConfigurationInteger")]
	public partial class DifficultyConfigurationInteger : global::ProtoBuf.IExtensible
	{        
		/// <summary>
		/// The entries of this configuration; created once, so callers can add to it without a null
		/// check and it serializes as repeated tag 1.
		/// </summary>
		private readonly global::System.Collections.Generic.List<ProbabilityValueInt> _probabilityValue = new global::System.Collections.Generic.List<ProbabilityValueInt>();
		[global::ProtoBuf.ProtoMember(1, Name = @"probabilityValue", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ProbabilityValueInt> probabilityValue
		{
			get { return _probabilityValue; }
		}
		    
		/// <summary>
		/// Zero both by initializer and DefaultValue, so level zero is not sent and an absent tag
		/// reads as level zero.
		/// </summary>
		private int _difficultyLevel;
		/// <summary>
		/// Tag 2 pairs with probabilityValue at tag 1; the same layout repeats in every
		/// DifficultyConfiguration class below.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"difficultyLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int difficultyLevel
		{
			get { return _difficultyLevel; }
			set { _difficultyLevel = value; }
		}
			
		#region IExtensible
		private global::ProtoBuf.IExtension extensionObject;
		#endregion
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}


	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"DifficultyConfigurationString")]
	public partial class DifficultyConfigurationString : global::ProtoBuf.IExtensible
	{        
		/// <summary>
		/// Same layout as the integer configuration, only the entry type differs; tag numbers must
		/// stay 1 and 2 to stay readable by the other side.
		/// </summary>
		private readonly global::System.Collections.Generic.List<ProbabilityValueString> _probabilityValue = new global::System.Collections.Generic.List<ProbabilityValueString>();
		[global::ProtoBuf.ProtoMember(1, Name = @"probabilityValue", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ProbabilityValueString> probabilityValue
		{
			get { return _probabilityValue; }
		}
		    
		/// <summary>
		/// Left unchanged at zero it is omitted from the wire, as in the integer variant.
		/// </summary>
		private int _difficultyLevel;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"difficultyLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int difficultyLevel
		{
			get { return _difficultyLevel; }
			set { _difficultyLevel = value; }
		}
			
		#region IExtensible
		private global::ProtoBuf.IExtension extensionObject;
		#endregion
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}


	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"DifficultyConfigurationDouble")]
	public partial class DifficultyConfigurationDouble : global::ProtoBuf.IExtensible
	{        
		/// <summary>
		/// Entries of type ProbabilityValueDouble, appended while reading in stream order.
		/// </summary>
		private readonly global::System.Collections.Generic.List<ProbabilityValueDouble> _probabilityValue = new global::System.Collections.Generic.List<ProbabilityValueDouble>();
		[global::ProtoBuf.ProtoMember(1, Name = @"probabilityValue", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ProbabilityValueDouble> probabilityValue
		{
			get { return _probabilityValue; }
		}
		    
		/// <summary>
		/// Optional level, defaulting to zero on both ends.
		/// </summary>
		private int _difficultyLevel;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"difficultyLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int difficultyLevel
		{
			get { return _difficultyLevel; }
			set { _difficultyLevel = value; }
		}
			
		#region IExtensible
		private global::ProtoBuf.IExtension extensionObject;
		#endregion
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}


	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"DifficultyConfigurationFloat")]
	public partial class DifficultyConfigurationFloat : global::ProtoBuf.IExtensible
	{        
		/// <summary>
		/// Float-valued entries; the list object is fixed for the life of the message.
		/// </summary>
		private readonly global::System.Collections.Generic.List<ProbabilityValueFloat> _probabilityValue = new global::System.Collections.Generic.List<ProbabilityValueFloat>();
		[global::ProtoBuf.ProtoMember(1, Name = @"probabilityValue", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ProbabilityValueFloat> probabilityValue
		{
			get { return _probabilityValue; }
		}
		    
		/// <summary>
		/// A level at its initial zero is skipped when writing.
		/// </summary>
		private int _difficultyLevel;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"difficultyLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int difficultyLevel
		{
			get { return _difficultyLevel; }
			set { _difficultyLevel = value; }
		}
			
		#region IExtensible
		private global::ProtoBuf.IExtension extensionObject;
		#endregion
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}


	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"DifficultyConfigurationECompare")]
	public partial class DifficultyConfigurationECompare : global::ProtoBuf.IExtensible
	{        
		/// <summary>
		/// Entries of type ProbabilityValueECompare, appended while reading.
		/// </summary>
		private readonly global::System.Collections.Generic.List<ProbabilityValueECompare> _probabilityValue = new global::System.Collections.Generic.List<ProbabilityValueECompare>();
		[global::ProtoBuf.ProtoMember(1, Name = @"probabilityValue", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ProbabilityValueECompare> probabilityValue
		{
			get { return _probabilityValue; }
		}
		    
		private int _difficultyLevel;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"difficultyLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int difficultyLevel
		{
			get { return _difficultyLevel; }
			set { _difficultyLevel = value; }
		}
			
		#region IExtensible
		private global::ProtoBuf.IExtension extensionObject;
		#endregion
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}


	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"DifficultyConfigurationEAlertLevel")]
	public partial class DifficultyConfigurationEAlertLevel : global::ProtoBuf.IExtensible
	{        
		/// <summary>
		/// Entries of type ProbabilityValueEAlertLevel; the list never becomes null.
		/// </summary>
		private readonly global::System.Collections.Generic.List<ProbabilityValueEAlertLevel> _probabilityValue = new global::System.Collections.Generic.List<ProbabilityValueEAlertLevel>();
		[global::ProtoBuf.ProtoMember(1, Name = @"probabilityValue", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ProbabilityValueEAlertLevel> probabilityValue
		{
			get { return _probabilityValue; }
		}
		    
		private int _difficultyLevel;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"difficultyLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int difficultyLevel
		{
			get { return _difficultyLevel; }
			set { _difficultyLevel = value; }
		}
			
		#region IExtensible
		private global::ProtoBuf.IExtension extensionObject;
		#endregion
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}


	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"DifficultyConfigurationELimitType")]
	public partial class DifficultyConfigurationELimitType : global::ProtoBuf.IExtensible
	{        
		/// <summary>
		/// Entries of type ProbabilityValueELimitType under tag 1.
		/// </summary>
		private readonly global::System.Collections.Generic.List<ProbabilityValueELimitType> _probabilityValue = new global::System.Collections.Generic.List<ProbabilityValueELimitType>();
		[global::ProtoBuf.ProtoMember(1, Name = @"probabilityValue", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ProbabilityValueELimitType> probabilityValue
		{
			get { return _probabilityValue; }
		}
		    
		private int _difficultyLevel;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"difficultyLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int difficultyLevel
		{
			get { return _difficultyLevel; }
			set { _difficultyLevel = value; }
		}
			
		#region IExtensible
		private global::ProtoBuf.IExtension extensionObject;
		#endregion
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}


	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"DifficultyConfigurationEObjectSubCategory")]
	public partial class DifficultyConfigurationEObjectSubCategory : global::ProtoBuf.IExtensible
	{        
		/// <summary>
		/// Entries of type ProbabilityValueEObjectSubCategory, kept in wire order.
		/// </summary>
		private readonly global::System.Collections.Generic.List<ProbabilityValueEObjectSubCategory> _probabilityValue = new global::System.Collections.Generic.List<ProbabilityValueEObjectSubCategory>();
		[global::ProtoBuf.ProtoMember(1, Name = @"probabilityValue", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ProbabilityValueEObjectSubCategory> probabilityValue
		{
			get { return _probabilityValue; }
		}
		    
		private int _difficultyLevel;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"difficultyLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int difficultyLevel
		{
			get { return _difficultyLevel; }
			set { _difficultyLevel = value; }
		}
			
		#region IExtensible
		private global::ProtoBuf.IExtension extensionObject;
		#endregion
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}


	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"DifficultyConfigurationEMissionAreaType")]
	public partial class DifficultyConfigurationEMissionAreaType : global::ProtoBuf.IExtensible
	{        
		/// <summary>
		/// Entries of type ProbabilityValueEMissionAreaType, appended during reading.
		/// </summary>
		private readonly global::System.Collections.Generic.List<ProbabilityValueEMissionAreaType> _probabilityValue = new global::System.Collections.Generic.List<ProbabilityValueEMissionAreaType>();
		[global::ProtoBuf.ProtoMember(1, Name = @"probabilityValue", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ProbabilityValueEMissionAreaType> probabilityValue
		{
			get { return _probabilityValue; }
		}
		    
		private int _difficultyLevel;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"difficultyLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int difficultyLevel
		{
			get { return _difficultyLevel; }
			set { _difficultyLevel = value; }
		}
			
		#region IExtensible
		private global::ProtoBuf.IExtension extensionObject;
		#endregion
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}


	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"DifficultyConfigurationENpcInteractionType")]
	public partial class DifficultyConfigurationENpcInteractionType : global::ProtoBuf.IExtensible
	{        
		/// <summary>
		/// Entries of type ProbabilityValueENpcInteractionType under tag 1.
		/// </summary>
		private readonly global::System.Collections.Generic.List<ProbabilityValueENpcInteractionType> _probabilityValue = new global::System.Collections.Generic.List<ProbabilityValueENpcInteractionType>();
		[global::ProtoBuf.ProtoMember(1, Name = @"probabilityValue", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ProbabilityValueENpcInteractionType> probabilityValue
		{
			get { return _probabilityValue; }
		}
		    
		private int _difficultyLevel;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"difficultyLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int difficultyLevel
		{
			get { return _difficultyLevel; }
			set { _difficultyLevel = value; }
		}
			
		#region IExtensible
		private global::ProtoBuf.IExtension extensionObject;
		#endregion
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}


	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"DifficultyConfigurationBoolean")]
	public partial class DifficultyConfigurationBoolean : global::ProtoBuf.IExtensible
	{        
		/// <summary>
		/// Boolean-valued entries; the list instance itself is never swapped out.
		/// </summary>
		private readonly global::System.Collections.Generic.List<ProbabilityValueBoolean> _probabilityValue = new global::System.Collections.Generic.List<ProbabilityValueBoolean>();
		[global::ProtoBuf.ProtoMember(1, Name = @"probabilityValue", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ProbabilityValueBoolean> probabilityValue
		{
			get { return _probabilityValue; }
		}
		    
		private int _difficultyLevel;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"difficultyLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int difficultyLevel
		{
			get { return _difficultyLevel; }
			set { _difficultyLevel = value; }
		}
			
		#region IExtensible
		private global::ProtoBuf.IExtension extensionObject;
		#endregion
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}


	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"DifficultyConfigurationETemplateTargetKind")]
	public partial class DifficultyConfigurationETemplateTargetKind : global::ProtoBuf.IExtensible
	{        
		/// <summary>
		/// Entries of type ProbabilityValueETemplateTargetKind, the last variant of this layout in
		/// the file.
		/// </summary>
		private readonly global::System.Collections.Generic.List<ProbabilityValueETemplateTargetKind> _probabilityValue = new global::System.Collections.Generic.List<ProbabilityValueETemplateTargetKind>();
		[global::ProtoBuf.ProtoMember(1, Name = @"probabilityValue", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ProbabilityValueETemplateTargetKind> probabilityValue
		{
			get { return _probabilityValue; }
		}
		    
		/// <summary>
		/// Same optional level as in the other variants, zero when not sent.
		/// </summary>
		private int _difficultyLevel;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"difficultyLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int difficultyLevel
		{
			get { return _difficultyLevel; }
			set { _difficultyLevel = value; }
		}
			
		#region IExtensible
		private global::ProtoBuf.IExtension extensionObject;
		#endregion
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}


	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GetMailHeadersRequest")]
	public partial class GetMailHeadersRequest : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// A 64-bit timestamp sent as a varint; zero is the default and is omitted, so a receiver
		/// cannot tell an explicit zero from a missing one.
		/// </summary>
		private long _lastTimestamp;
		/// <summary>
		/// Zero is not written, so a receiver sees zero whether or not the caller set it.
		/// </summary>
		private int _maxHeaders;
		        
		/// <summary>
		/// Tag 1 of the request; the long type keeps large time values from overflowing an int.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"lastTimestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long lastTimestamp
		{
			get { return _lastTimestamp; }
			set { _lastTimestamp = value; }
		}
		      
		/// <summary>
		/// Tag 2 of the request; as a TwosComplement varint a negative count would take ten bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"maxHeaders", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int maxHeaders
		{
			get { return _maxHeaders; }
			set { _maxHeaders = value; }
		}
			
		#region IExtensible
		private global::ProtoBuf.IExtension extensionObject;
		#endregion
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}


	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GetMailHeadersResponse")]
	public partial class GetMailHeadersResponse : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Null until the response is filled; a null value writes nothing, and reading a response
		/// without tag 1 leaves it null.
		/// </summary>
		private MailHeaders _headers = null;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"headers", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public MailHeaders headers
		{
			get { return _headers; }
			set { _headers = value; }
		}
			
		#region IExtensible
		private global::ProtoBuf.IExtension extensionObject;
		#endregion
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}


	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GetMailBodyRequest")]
	public partial class GetMailBodyRequest : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Initializer and DefaultValue match, so an id left at its initial value is omitted and
		/// reads back the same.
		/// </summary>
		private string _mailId = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"mailId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string mailId
		{
			get { return _mailId; }
			set { _mailId = value; }
		}
			
		#region IExtensible
		private global::ProtoBuf.IExtension extensionObject;
		#endregion
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}


	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GetMailBodyResponse")]
	public partial class GetMailBodyResponse : global::ProtoBuf.IExtensible
	{
		private MailBody _mailBody = null;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"mailBody", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public MailBody mailBody
		{
			get { return _mailBody; }
			set { _mailBody = value; }
		}
			
		#region IExtensible
		private global::ProtoBuf.IExtension extensionObject;
		#endregion
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}


	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"DeleteMailsRequest")]
	public partial class DeleteMailsRequest : global::ProtoBuf.IExtensible
	{        
		/// <summary>
		/// Several ids in one request, each written as its own tag-1 string; an empty list sends no
		/// ids.
		/// </summary>
		private readonly global::System.Collections.Generic.List<string> _mailIds = new global::System.Collections.Generic.List<string>();
		[global::ProtoBuf.ProtoMember(1, Name = @"mailIds", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<string> mailIds
		{
			get { return _mailIds; }
		}
			
		#region IExtensible
		private global::ProtoBuf.IExtension extensionObject;
		#endregion
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}


	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"DeleteMailsResponse")]
	public partial class DeleteMailsResponse : global::ProtoBuf.IExtensible
	{        
		/// <summary>
		/// Ids the other side reports back; filled by appending on read, so a fresh response starts
		/// empty.
		/// </summary>
		private readonly global::System.Collections.Generic.List<string> _failedIds = new global::System.Collections.Generic.List<string>();
		[global::ProtoBuf.ProtoMember(1, Name = @"failedIds", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<string> failedIds
		{
			get { return _failedIds; }
		}
			
		#region IExtensible
		private global::ProtoBuf.IExtension extensionObject;
		#endregion
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}


	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"EndMissionRequest")]
	public partial class EndMissionRequest : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Optional string under tag 1, omitted when left at its initial value.
		/// </summary>
		private string _missionToken = "";
		/// <summary>
		/// False is the default, so a lost mission writes no tag 2 and a missing tag reads back as
		/// false.
		/// </summary>
		private bool _won;
		/// <summary>
		/// Optional nested message; null is not written and stays null on read if tag 3 is absent.
		/// </summary>
		private MissionResult _missionResult = null;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"missionToken", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string missionToken
		{
			get { return _missionToken; }
			set { _missionToken = value; }
		}
		      
		/// <summary>
		/// DataFormat.Default suits bool, which protobuf encodes as a one-byte varint.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"won", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool won
		{
			get { return _won; }
			set { _won = value; }
		}
		      
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"missionResult", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public MissionResult missionResult
		{
			get { return _missionResult; }
			set { _missionResult = value; }
		}
			
		#region IExtensible
		private global::ProtoBuf.IExtension extensionObject;
		#endregion
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}


	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"EndMissionResponse")]
	public partial class EndMissionResponse : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Null until filled; the response carries at most one reward message under tag 1.
		/// </summary>
		private MissionReward _missionReward = null;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"missionReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public MissionReward missionReward
		{
			get { return _missionReward; }
			set { _missionReward = value; }
		}
			
		#region IExtensible
		private global::ProtoBuf.IExtension extensionObject;
		#endregion
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}


	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"DiscoveryServiceRequest")]
	public partial class DiscoveryServiceRequest : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Omitted from the wire while it still holds its initial value.
		/// </summary>
		private string _acierClientBuildVersion = "";
		/// <summary>
		/// Initializer and DefaultValue must name the same member: a request built with AppleDevice
		/// writes no tag 2, and the receiver falls back to its own default for that field.
		/// </summary>
		private EPlatform _platform = EPlatform.AppleDevice;
		/// <summary>
		/// Unsigned and zero by default, so a version of zero is never sent.
		/// </summary>
		private uint _acierClientProtocolVersion;
		/// <summary>
		/// The same pairing rule holds: Trunk is not written, and a reader missing tag 4 gets Trunk
		/// from its initializer.
		/// </summary>
		private EServerEnvironment _environment = EServerEnvironment.Trunk;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"acierClientBuildVersion", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string acierClientBuildVersion
		{
			get { return _acierClientBuildVersion; }
			set { _acierClientBuildVersion = value; }
		}
		      
		/// <summary>
		/// TwosComplement sends the enum's underlying integer as a varint; renumbering EPlatform
		/// members would change what a peer reads.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"platform", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(EPlatform.AppleDevice)]
		public EPlatform platform
		{
			get { return _platform; }
			set { _platform = value; }
		}
		      
		/// <summary>
		/// A uint as a TwosComplement varint; values up to the full unsigned range encode without
		/// sign extension.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"acierClientProtocolVersion", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint acierClientProtocolVersion
		{
			get { return _acierClientProtocolVersion; }
			set { _acierClientProtocolVersion = value; }
		}
		      
		/// <summary>
		/// Tag 4 is the last field of the request; new fields need unused tag numbers.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"environment", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(EServerEnvironment.Trunk)]
		public EServerEnvironment environment
		{
			get { return _environment; }
			set { _environment = value; }
		}
			
		#region IExtensible
		private global::ProtoBuf.IExtension extensionObject;
		#endregion
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}


	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"DiscoveryServiceResponse")]
	public partial class DiscoveryServiceResponse : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Filled by the responder; a reader sees its initial value when tag 1 is absent.
		/// </summary>
		private string _cdnUrl = "";
		/// <summary>
		/// Independent of cdnUrl, so a response may carry one, both or neither.
		/// </summary>
		private string _serverUrl = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"cdnUrl", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string cdnUrl
		{
			get { return _cdnUrl; }
			set { _cdnUrl = value; }
		}
		      
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"serverUrl", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string serverUrl
		{
			get { return _serverUrl; }
			set { _serverUrl = value; }
		}
			
		#region IExtensible
		private global::ProtoBuf.IExtension extensionObject;
		#endregion
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}


	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CreateAssassinRequest")]
	public partial class CreateAssassinRequest : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Defaults to EClassTypeId.None on both sides, so None is never written to the wire.
		/// </summary>
		private Assassin.EClassTypeId _classType = Assassin.EClassTypeId.None;
		private string _firstName = "";
		private string _lastName = "";
		private string _headGuid = "";
		/// <summary>
		/// Nested enum of Assassin sent as its integer value; DefaultValue must stay None to match
		/// the initializer above.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"classType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(Assassin.EClassTypeId.None)]
		public Assassin.EClassTypeId classType
		{
			get { return _classType; }
			set { _classType = value; }
		}
		      
		/// <summary>
		/// Tag 2; first and last names are separate optional strings.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"firstName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string firstName
		{
			get { return _firstName; }
			set { _firstName = value; }
		}
		      
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"lastName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string lastName
		{
			get { return _lastName; }
			set { _lastName = value; }
		}
		      
		/// <summary>
		/// Tag 4, the last field; like the names it is omitted while unchanged.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"headGuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string headGuid
		{
			get { return _headGuid; }
			set { _headGuid = value; }
		}
			
		#region IExtensible
		private global::ProtoBuf.IExtension extensionObject;
		#endregion
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}


	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CreateAssassinResponse")]
	public partial class CreateAssassinResponse : global::ProtoBuf.IExtensible
	{
		#region IExtensible
		/// <summary>
		/// The response has no declared fields, so its serialized form is empty unless unknown
		/// fields were kept here.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		#endregion
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}


	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"DeleteAssassinRequest")]
	public partial class DeleteAssassinRequest : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Tag 1 of the request, omitted while unchanged.
		/// </summary>
		private string _assassinId = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"assassinId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string assassinId
		{
			get { return _assassinId; }
			set { _assassinId = value; }
		}
			
		#region IExtensible
		private global::ProtoBuf.IExtension extensionObject;
		#endregion
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}


	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"DeleteAssassinResponse")]
	public partial class DeleteAssassinResponse : global::ProtoBuf.IExtensible
	{
		#region IExtensible
		/// <summary>
		/// Another field-less response whose only state is this unknown-field store.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		#endregion
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}


	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"EquipItemRequest")]
	public partial class EquipItemRequest : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Which assassin gets the item; tag 1.
		/// </summary>
		private string _assassinId = "";
		/// <summary>
		/// Which item to equip; tag 2, independent of the assassin id on the wire.
		/// </summary>
		private string _itemId = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"assassinId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string assassinId
		{
			get { return _assassinId; }
			set { _assassinId = value; }
		}
		      
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"itemId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string itemId
		{
			get { return _itemId; }
			set { _itemId = value; }
		}
			
		#region IExtensible
		private global::ProtoBuf.IExtension extensionObject;
		#endregion
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}


	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"EquipItemResponse")]
	public partial class EquipItemResponse : global::ProtoBuf.IExtensible
	{
		#region IExtensible
		/// <summary>
		/// Field-less response; it serializes to nothing but retained unknown fields.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		#endregion
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}


	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"DecryptItemRequest")]
	public partial class DecryptItemRequest : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Null until set; a null value is not written.
		/// </summary>
		private Resources _investedResources = null;
		/// <summary>
		/// The contract uses tag 2 for this field; the number, not the property name, is what the
		/// peer matches.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"investedResources", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public Resources investedResources
		{
			get { return _investedResources; }
			set { _investedResources = value; }
		}
			
		#region IExtensible
		private global::ProtoBuf.IExtension extensionObject;
		#endregion
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}


	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"DecryptItemResponse")]
	public partial class DecryptItemResponse : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Null until filled; a reader gets null when tag 1 is absent.
		/// </summary>
		private Item _item = null;
		/// <summary>
		/// Tag 2 string, omitted while it holds its initial value.
		/// </summary>
		private string _debugLog = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public Item item
		{
			get { return _item; }
			set { _item = value; }
		}
		      
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"debugLog", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string debugLog
		{
			get { return _debugLog; }
			set { _debugLog = value; }
		}
			
		#region IExtensible
		private global::ProtoBuf.IExtension extensionObject;
		#endregion
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}


	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"EquippedItem")]
	public partial class EquippedItem : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// The equipped item; null stands for an empty slot throughout the helper properties below.
		/// </summary>
		private Item _item = null;
		/// <summary>
		/// SlotWeapon is both initializer and DefaultValue, so a weapon slot writes no tag 2 and a
		/// missing tag reads back as SlotWeapon.
		/// </summary>
		private EInventorySlot _slot = EInventorySlot.SlotWeapon;
		/// <summary>The database id of the item (null when no item is equipped).</summary>
		public global::Database.GameID ItemGameID
		{
			// Yields GameID.Null when there is no item or its guid is null or empty; only
			// otherwise is a GameID built from the guid string.
			get { return _item == null || string.IsNullOrEmpty(_item.guid) ? global::Database.GameID.Null : new global::Database.GameID(_item.guid); }
		}

		/// <summary>
		/// Tag 1 under which the item travels; the helper properties below all read this same
		/// field.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public Item item
		{
			get { return _item; }
			set { _item = value; }
		}
		      
		/// <summary>
		/// The slot enum is sent as its integer value under tag 2.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"slot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(EInventorySlot.SlotWeapon)]
		public EInventorySlot slot
		{
			get { return _slot; }
			set { _slot = value; }
		}

		/// <summary>The equipment slot of the item equipped, as the inventory screen names it.</summary>
		public Item.EItemCategory Category
		{
			// Returns EIC_Unknown for an empty slot instead of failing on a null item; otherwise
			// it passes on the item's own Category.
			get { return _item == null ? Item.EItemCategory.EIC_Unknown : _item.Category; }
		}

		/// <summary>The slot's equipped item as the inventory screen sees it: the slot while it holds one; null empties it.</summary>
		public EquippedItem CurrentEquippable
		{
			// The getter hands back this same object only while an item is present, so an empty
			// slot reads as null.
			get { return _item == null ? null : this; }
			// The setter copies only the item out of the given EquippedItem and keeps this
			// object's slot; assigning null clears the item and so empties the slot.
			set { _item = value == null ? null : value.item; }
		}

		/// <summary>
		/// A read-only view of the same field as item, with no null handling: it is null for an
		/// empty slot.
		/// </summary>
		public Item Payload
		{
			get { return _item; }
		}
			
		#region IExtensible
		private global::ProtoBuf.IExtension extensionObject;
		#endregion
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}


	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"FriendProfile")]
	public partial class FriendProfile : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Null until set; every helper below falls back to a default when it is null instead of
		/// failing.
		/// </summary>
		private UserProfile _userProfile = null;
		/// <summary>
		/// FriendTypeBidirectional is the default on both ends, so a two-way friendship writes no
		/// tag 2.
		/// </summary>
		private EFriendType _friendType = EFriendType.FriendTypeBidirectional;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"userProfile", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public UserProfile userProfile
		{
			get { return _userProfile; }
			set { _userProfile = value; }
		}
		      
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"friendType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(EFriendType.FriendTypeBidirectional)]
		public EFriendType friendType
		{
			get { return _friendType; }
			set { _friendType = value; }
		}

		/// <summary>
		/// Carries no ProtoMember attribute, so it is not serialized; it stays zero until
		/// SetLastActivity runs.
		/// </summary>
		private long _lastActivityElapsed;

		/// <summary>The friend's user name.</summary>
		public string Username
		{
			// Null when no profile is attached.
			get { return _userProfile == null ? null : _userProfile.userName; }
		}

		/// <summary>The friend's user id hash, by which the server knows them.</summary>
		public string ID
		{
			// Null without a profile, which IsPlayer relies on to reject such entries.
			get { return _userProfile == null ? null : _userProfile.userIdHash; }
		}

		/// <summary>Whether the player sent this friend a mail since the list was loaded (not serialized).</summary>
		public bool SentNewMail { get; set; }

		/// <summary>
		/// The profile's level, or zero when there is no profile.
		/// </summary>
		public int Level
		{
			get { return _userProfile == null ? 0 : _userProfile.level; }
		}

		/// <summary>The friend's star: 2 once they reached the highest level, else 1.</summary>
		public int EvolutionStage
		{
			// Compares with greater-or-equal, so a level exactly equal to ASSASSIN_MAX_LEVEL
			// already gives 2; a missing profile has level zero and gives 1 unless the constant is
			// zero or less.
			get { return Level >= global::Assets.Scripts.UI.Utils.UIConstants.ASSASSIN_MAX_LEVEL ? 2 : 1; }
		}

		public global::System.Collections.Generic.List<Assassin> Assassins
		{
			// Returns the profile's list itself when present, so changes to it change the profile;
			// without a profile or an assassins message it returns a fresh empty list each call,
			// and anything added to that is lost.
			get { return _userProfile == null || _userProfile.assassins == null ? new global::System.Collections.Generic.List<Assassin>() : _userProfile.assassins.assassins; }
		}

		/// <summary>Whether the friendship goes both ways, so that the friend can be written to and hired.</summary>
		public bool IsUsableFriend
		{
			// Only the bidirectional type counts, so any other EFriendType value makes this false.
			get { return _friendType == EFriendType.FriendTypeBidirectional; }
		}

		/// <summary>Whether this is the signed-in player's own profile.</summary>
		public bool IsPlayer
		{
			// Loaded is tested first so AppCache.Instance is read only after loading; the null
			// check keeps a profile-less entry from ever matching, and the ids are compared as
			// ordinal strings.
			get { return AppCache.Loaded && ID != null && ID == AppCache.Instance.UserHandler.Profile.userIdHash; }
		}

		/// <summary>The milliseconds since the friend was last active, as of the last SetLastActivity.</summary>
		public long LastActivity
		{
			// Returns the stored elapsed time as is; it does not refresh with the clock, so
			// callers run SetLastActivity first.
			get { return _lastActivityElapsed; }
		}

		/// <summary>Works out how long ago (in milliseconds) the friend was last active.</summary>
		public void SetLastActivity()
		{
			// Current UTC time as milliseconds since 1970-01-01 UTC, truncated to a whole number
			// by the long cast.
			long now = (long)(global::System.DateTime.UtcNow - new global::System.DateTime(1970, 1, 1, 0, 0, 0, global::System.DateTimeKind.Utc)).TotalMilliseconds;
			// Subtracts the profile's lastActivity, read as milliseconds on the same 1970 scale,
			// and clamps below at zero: now 1,000,000 and lastActivity 400,000 give 600,000, while
			// a lastActivity of 1,200,000 gives 0; no profile gives 0.
			_lastActivityElapsed = _userProfile == null ? 0 : global::System.Math.Max(0, now - _userProfile.lastActivity);
		}

		/// <summary>A user's profile as a friend list shows it (the signed-in player's own among his friends).</summary>
		public static implicit operator FriendProfile(UserProfile _profile)
		{
			// Wraps the given reference without copying it; the new entry has the bidirectional
			// default type, SentNewMail false and LastActivity zero until SetLastActivity is
			// called.
			return new FriendProfile { userProfile = _profile };
		}
			
		#region IExtensible
		private global::ProtoBuf.IExtension extensionObject;
		#endregion
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}


	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"FriendProfiles")]
	public partial class FriendProfiles : global::ProtoBuf.IExtensible
	{        
		/// <summary>
		/// Entries appended on read in wire order; entries that came from the wire start with
		/// SentNewMail false and a zero LastActivity.
		/// </summary>
		private readonly global::System.Collections.Generic.List<FriendProfile> _friendProfiles = new global::System.Collections.Generic.List<FriendProfile>();
		[global::ProtoBuf.ProtoMember(1, Name = @"friendProfiles", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<FriendProfile> friendProfiles
		{
			get { return _friendProfiles; }
		}
			
		#region IExtensible
		private global::ProtoBuf.IExtension extensionObject;
		#endregion
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}


	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"FBStatusRequest")]
	public partial class FBStatusRequest : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Tag 1 string, omitted while it holds its initial value.
		/// </summary>
		private string _accessToken = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"accessToken", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string accessToken
		{
			get { return _accessToken; }
			set { _accessToken = value; }
		}
			
		#region IExtensible
		private global::ProtoBuf.IExtension extensionObject;
		#endregion
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}


	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"FBStatusResponse")]
	public partial class FBStatusResponse : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Registered is both initializer and DefaultValue, so that status writes no tag 1 and a
		/// response missing tag 1 reads as Registered.
		/// </summary>
		private EFBStatus _status = EFBStatus.Registered;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(EFBStatus.Registered)]
		public EFBStatus status
		{
			get { return _status; }
			set { _status = value; }
		}
			
		#region IExtensible
		private global::ProtoBuf.IExtension extensionObject;
		#endregion
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	#endregion
}
