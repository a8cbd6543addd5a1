/*
 * Protobuf-net contract for an entry in AssassinSkillTiers: a tier number, the tier's skills as an
 * AssassinSkills message, and an int of points remaining.
 */
using System;
using System.ComponentModel;
using ProtoBuf;





namespace AcierProtocol
{
	[Serializable]
	[ProtoContract(Name="AssassinSkillTier_")]
	public partial class AssassinSkillTier_: IExtensible
	{
		private int _tier;
		/// <summary>
		/// Null unless set or decoded. A null reference is skipped on write, so readers must check
		/// for it before using it.
		/// </summary>
		private AssassinSkills _skills;
		/// <summary>
		/// 0 is the default and is omitted, so it cannot be told apart from an absent field.
		/// </summary>
		private int _pointsRemaining;
		private IExtension extensionObject;
	
		public AssassinSkillTier_()
		{
		}
		
		[ProtoMember(1, IsRequired = false, Name="tier", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int tier
		{
			get { return _tier; }
			set { _tier = value;}
		}
		
		[ProtoMember(2, IsRequired = false, Name="skills", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public AssassinSkills skills
		{
			get { return _skills; }
			set { _skills = value;}
		}
		
		[ProtoMember(3, IsRequired = false, Name="pointsRemaining", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int pointsRemaining
		{
			get { return _pointsRemaining; }
			set { _pointsRemaining = value;}
		}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
