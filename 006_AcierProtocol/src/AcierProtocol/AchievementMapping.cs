/*
 * Protobuf-net contract for a catalogue of achievement definitions. AchievementMapping lists
 * Definition entries. Each Definition has an id, a category id, a hidden flag and a list of
 * RankDefinition entries. A RankDefinition gives an index, a list of Condition entries that each
 * pair a counter type with a numeric goal, an enum saying how those conditions combine, a
 * Resources sub-message and an item template string. The classes only carry this data; evaluating
 * conditions against counters is not done here.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;





namespace AcierProtocol
{
	[Serializable]
	[ProtoContract(Name="AchievementMapping")]
	public partial class AchievementMapping: IExtensible
	{
		private readonly List<AchievementMapping.Definition> _achievements = new List<AchievementMapping.Definition>();
		private IExtension extensionObject;
	
		public AchievementMapping()
		{
		}
		
		[Serializable]
		[ProtoContract(Name="Condition")]
		public partial class Condition: IExtensible
		{
			/// <summary>
			/// MissionsFinished is both the initializer and the DefaultValue. That counter type is
			/// therefore never written, and a Condition without field 1 decodes as
			/// MissionsFinished.
			/// </summary>
			private AcierProtocol.ECounterType _counterType = ECounterType.MissionsFinished;
			/// <summary>
			/// Sent as a TwosComplement varint. A goal of 0 is omitted, and a negative goal would
			/// take ten bytes on the wire.
			/// </summary>
			private long _goal;
			private IExtension extensionObject;
		
			public Condition()
			{
			}
			
			[ProtoMember(1, IsRequired = false, Name="counterType", DataFormat = DataFormat.TwosComplement)]
			[DefaultValue(ECounterType.MissionsFinished)]
			public ECounterType counterType
			{
				get { return _counterType; }
				set { _counterType = value;}
			}
			
			[ProtoMember(2, IsRequired = false, Name="goal", DataFormat = DataFormat.TwosComplement)]
			[DefaultValue(0L)]
			public long goal
			{
				get { return _goal; }
				set { _goal = value;}
			}
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
		
		[Serializable]
		[ProtoContract(Name="Definition")]
		public partial class Definition: IExtensible
		{
			private string _id = "";
			private string _categoryId = "";
			/// <summary>
			/// Ranks are kept in wire order. Nothing in this class sorts them by idx or checks that
			/// idx values are unique.
			/// </summary>
			private readonly List<AchievementMapping.RankDefinition> _ranks = new List<AchievementMapping.RankDefinition>();
			/// <summary>
			/// False by default and then omitted, so only definitions with hidden set to true carry
			/// field 4.
			/// </summary>
			private bool _hidden;
			private IExtension extensionObject;
		
			public Definition()
			{
			}
			
			[ProtoMember(1, IsRequired = false, Name="id", DataFormat = DataFormat.Default)]
			[DefaultValue("")]
			public string id
			{
				get { return _id; }
				set { _id = value;}
			}
			
			[ProtoMember(2, IsRequired = false, Name="categoryId", DataFormat = DataFormat.Default)]
			[DefaultValue("")]
			public string categoryId
			{
				get { return _categoryId; }
				set { _categoryId = value;}
			}

			[ProtoMember(3, Name="ranks", DataFormat = DataFormat.Default)]
			public List<AchievementMapping.RankDefinition> ranks
			{
				get { return _ranks; }
			}
			
			[ProtoMember(4, IsRequired = false, Name="hidden", DataFormat = DataFormat.Default)]
			[DefaultValue(false)]
			public bool hidden
			{
				get { return _hidden; }
				set { _hidden = value;}
			}
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
		
		[Serializable]
		[ProtoContract(Name="RankDefinition")]
		public partial class RankDefinition: IExtensible
		{
			/// <summary>
			/// 0 is both a usable index and the default, so a rank with idx 0 is never written and
			/// decodes from the missing field.
			/// </summary>
			private int _idx;
			/// <summary>
			/// The conditions in this list are combined according to combinationType. An empty list
			/// writes nothing.
			/// </summary>
			private readonly List<AchievementMapping.Condition> _conditions = new List<AchievementMapping.Condition>();
			/// <summary>
			/// CombinationTypeAll is the initializer and the DefaultValue, so it is never sent. Any
			/// other combination type is written explicitly.
			/// </summary>
			private AcierProtocol.EAchievementConditionCombinationType _combinationType = EAchievementConditionCombinationType.CombinationTypeAll;
			/// <summary>
			/// Null unless set or decoded. DefaultValue(null) lets a null reference be skipped on
			/// write, so readers must null-check it.
			/// </summary>
			private Resources _resources;
			/// <summary>
			/// Empty by default and then omitted, so a rank without an item template decodes with
			/// an empty string.
			/// </summary>
			private string _itemTemplate = "";
			private IExtension extensionObject;
		
			public RankDefinition()
			{
			}
			
			[ProtoMember(1, IsRequired = false, Name="idx", DataFormat = DataFormat.TwosComplement)]
			[DefaultValue(0)]
			public int idx
			{
				get { return _idx; }
				set { _idx = value;}
			}

			[ProtoMember(2, Name="conditions", DataFormat = DataFormat.Default)]
			public List<AchievementMapping.Condition> conditions
			{
				get { return _conditions; }
			}
			
			[ProtoMember(3, IsRequired = false, Name="combinationType", DataFormat = DataFormat.TwosComplement)]
			[DefaultValue(EAchievementConditionCombinationType.CombinationTypeAll)]
			public EAchievementConditionCombinationType combinationType
			{
				get { return _combinationType; }
				set { _combinationType = value;}
			}
			
			[ProtoMember(4, IsRequired = false, Name="resources", DataFormat = DataFormat.Default)]
			[DefaultValue(null)]
			public Resources resources
			{
				get { return _resources; }
				set { _resources = value;}
			}
			
			[ProtoMember(5, IsRequired = false, Name="itemTemplate", DataFormat = DataFormat.Default)]
			[DefaultValue("")]
			public string itemTemplate
			{
				get { return _itemTemplate; }
				set { _itemTemplate = value;}
			}
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		[ProtoMember(1, Name="achievements", DataFormat = DataFormat.Default)]
		public List<AchievementMapping.Definition> achievements
		{
			get { return _achievements; }
		}
		
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
