/*
 * Protobuf-net contract for a nested budget table. The outer message holds a level slice width, a
 * version and a list of BudgetMappingSlice entries. Each slice has an integer slice number and a
 * list of BudgetMapping rows. Each row names an objective string and gives three integer budgets
 * for easy, medium and hard. The classes only carry the table; finding a slice or looking up an
 * objective is not done here.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;





namespace AcierProtocol
{
	[Serializable]
	[ProtoContract(Name="AssassinLevelToMissionBudget")]
	public partial class AssassinLevelToMissionBudget: IExtensible
	{
		/// <summary>
		/// An int width with default 0. A table that omits field 1 decodes with width 0.
		/// </summary>
		private int _levelSliceWidth;
		private readonly List<AssassinLevelToMissionBudget.BudgetMappingSlice> _slices = new List<AssassinLevelToMissionBudget.BudgetMappingSlice>();
		/// <summary>
		/// The default 0 is not sent, so a version-0 table and a table without the field decode the
		/// same way.
		/// </summary>
		private long _version;
		private IExtension extensionObject;
	
		public AssassinLevelToMissionBudget()
		{
		}
		
		[Serializable]
		[ProtoContract(Name="BudgetMappingSlice")]
		public partial class BudgetMappingSlice: IExtensible
		{
			/// <summary>
			/// The slice number is stored inside each entry. The list itself is just wire order,
			/// and nothing here sorts slices or checks for gaps or repeats.
			/// </summary>
			private int _slice;
			private readonly List<AssassinLevelToMissionBudget.BudgetMappingSlice.BudgetMapping> _budgetMappings = new List<AssassinLevelToMissionBudget.BudgetMappingSlice.BudgetMapping>();
			private IExtension extensionObject;
		
			public BudgetMappingSlice()
			{
			}
			
			[Serializable]
			[ProtoContract(Name="BudgetMapping")]
			public partial class BudgetMapping: IExtensible
			{
				/// <summary>
				/// Empty is the default and is omitted, so a row without an objective decodes with
				/// an empty string.
				/// </summary>
				private string _objective = "";
				/// <summary>
				/// Each budget is an int defaulting to 0, and zeros are omitted. A row with all
				/// three budgets at 0 carries only its objective.
				/// </summary>
				private int _easy;
				private int _medium;
				private int _hard;
				private IExtension extensionObject;
			
				public BudgetMapping()
				{
				}
				
				[ProtoMember(1, IsRequired = false, Name="objective", DataFormat = DataFormat.Default)]
				[DefaultValue("")]
				public string objective
				{
					get { return _objective; }
					set { _objective = value;}
				}
				
				[ProtoMember(2, IsRequired = false, Name="easy", DataFormat = DataFormat.TwosComplement)]
				[DefaultValue(0)]
				public int easy
				{
					get { return _easy; }
					set { _easy = value;}
				}
				
				[ProtoMember(3, IsRequired = false, Name="medium", DataFormat = DataFormat.TwosComplement)]
				[DefaultValue(0)]
				public int medium
				{
					get { return _medium; }
					set { _medium = value;}
				}
				
				[ProtoMember(4, IsRequired = false, Name="hard", DataFormat = DataFormat.TwosComplement)]
				[DefaultValue(0)]
				public int hard
				{
					get { return _hard; }
					set { _hard = value;}
				}
				global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
					{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
			}
			
			[ProtoMember(1, IsRequired = false, Name="slice", DataFormat = DataFormat.TwosComplement)]
			[DefaultValue(0)]
			public int slice
			{
				get { return _slice; }
				set { _slice = value;}
			}

			/// <summary>
			/// A fixed list, filled in place on decode; a slice with no rows writes only its
			/// number.
			/// </summary>
			[ProtoMember(2, Name="budgetMappings", DataFormat = DataFormat.Default)]
			public List<AssassinLevelToMissionBudget.BudgetMappingSlice.BudgetMapping> budgetMappings
			{
				get { return _budgetMappings; }
			}
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
		
		[ProtoMember(1, IsRequired = false, Name="levelSliceWidth", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int levelSliceWidth
		{
			get { return _levelSliceWidth; }
			set { _levelSliceWidth = value;}
		}

		[ProtoMember(2, Name="slices", DataFormat = DataFormat.Default)]
		public List<AssassinLevelToMissionBudget.BudgetMappingSlice> slices
		{
			get { return _slices; }
		}
		
		[ProtoMember(3, IsRequired = false, Name="version", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0L)]
		public long version
		{
			get { return _version; }
			set { _version = value;}
		}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
