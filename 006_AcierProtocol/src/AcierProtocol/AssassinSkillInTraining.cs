/*
 * Protobuf-net contract for the skill an assassin is training. It records which class's skills it
 * belongs to, which of the three skill kinds, which tier, and the timing as a start time and
 * remaining and total milliseconds. Two nested enums give the class and kind choices, and every
 * field has a default that is omitted on the wire.
 */
using System;
using System.ComponentModel;
using ProtoBuf;





namespace AcierProtocol
{
	[Serializable]
	[ProtoContract(Name="AssassinSkillInTraining")]
	public partial class AssassinSkillInTraining: IExtensible
	{
		
		/// <summary>
		/// Starts at 1, and None_SkillClass is the default, so an unset class is never written.
		/// </summary>
		[ProtoContract(Name="SkillClass")]
		public enum SkillClass
		{
			
			[ProtoEnum(Name="None_SkillClass", Value=1)]
			None_SkillClass = 1,
			
			[ProtoEnum(Name="BaseClass", Value=2)]
			BaseClass = 2,
			
			[ProtoEnum(Name="ExtendedClass", Value=3)]
			ExtendedClass = 3}
		
		/// <summary>
		/// Unlike SkillClass, this enum starts at 0 and its default is Active, not None_SkillType.
		/// A message without field 2 decodes as Active, so None_SkillType must be sent explicitly
		/// as 3.
		/// </summary>
		[ProtoContract(Name="SkillType")]
		public enum SkillType
		{
			
			[ProtoEnum(Name="Active", Value=0)]
			Active = 0,
			
			[ProtoEnum(Name="PassiveOne", Value=1)]
			PassiveOne = 1,
			
			[ProtoEnum(Name="PassiveTwo", Value=2)]
			PassiveTwo = 2,
			
			[ProtoEnum(Name="None_SkillType", Value=3)]
			None_SkillType = 3}
		
		private AcierProtocol.AssassinSkillInTraining.SkillClass _skillClass = AcierProtocol.AssassinSkillInTraining.SkillClass.None_SkillClass;
		private AcierProtocol.AssassinSkillInTraining.SkillType _skillType = AcierProtocol.AssassinSkillInTraining.SkillType.Active;
		/// <summary>
		/// The unit is not stated here, unlike the two Ms fields. 0 is the default and is left off
		/// the wire.
		/// </summary>
		private long _startTime;
		/// <summary>
		/// Remaining and total are stored exactly as sent. This class neither counts down nor
		/// checks that remaining is at most total.
		/// </summary>
		private long _remainingTimeInMs;
		private long _totalTimeInMs;
		/// <summary>
		/// Tier 0 is the default and is omitted, so it reads the same as an absent tier.
		/// </summary>
		private int _tierId;
		private IExtension extensionObject;
	
		public AssassinSkillInTraining()
		{
		}
		
		[ProtoMember(1, IsRequired = false, Name="skillClass", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(AcierProtocol.AssassinSkillInTraining.SkillClass.None_SkillClass)]
		public AcierProtocol.AssassinSkillInTraining.SkillClass skillClass
		{
			get { return _skillClass; }
			set { _skillClass = value;}
		}
		
		[ProtoMember(2, IsRequired = false, Name="skillType", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(AcierProtocol.AssassinSkillInTraining.SkillType.Active)]
		public AcierProtocol.AssassinSkillInTraining.SkillType skillType
		{
			get { return _skillType; }
			set { _skillType = value;}
		}
		
		[ProtoMember(3, IsRequired = false, Name="startTime", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0L)]
		public long startTime
		{
			get { return _startTime; }
			set { _startTime = value;}
		}
		
		[ProtoMember(4, IsRequired = false, Name="remainingTimeInMs", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0L)]
		public long remainingTimeInMs
		{
			get { return _remainingTimeInMs; }
			set { _remainingTimeInMs = value;}
		}
		
		[ProtoMember(5, IsRequired = false, Name="totalTimeInMs", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0L)]
		public long totalTimeInMs
		{
			get { return _totalTimeInMs; }
			set { _totalTimeInMs = value;}
		}
		
		[ProtoMember(6, IsRequired = false, Name="tierId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int tierId
		{
			get { return _tierId; }
			set { _tierId = value;}
		}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
