using System;
using System.ComponentModel;
using ProtoBuf;





namespace AcierProtocol
{
	[Serializable]
	[ProtoContract(Name="AssassinSkillTier")]
	public partial class AssassinSkillTier: IExtensible
	{
		private int _tierId;
		private int _activeSkillLevel;
		private int _passiveOneSkillLevel;
		private int _passiveTwoSkillLevel;
		private IExtension extensionObject;
	
		public AssassinSkillTier()
		{
		}
		
		[ProtoMember(1, IsRequired = true, Name="tierId", DataFormat = DataFormat.TwosComplement)]
		public int tierId
		{
			set { _tierId = value;}
		}
		
		[ProtoMember(2, IsRequired = false, Name="activeSkillLevel", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int activeSkillLevel
		{
			set { _activeSkillLevel = value;}
		}
		
		[ProtoMember(3, IsRequired = false, Name="passiveOneSkillLevel", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int passiveOneSkillLevel
		{
			set { _passiveOneSkillLevel = value;}
		}
		
		[ProtoMember(4, IsRequired = false, Name="passiveTwoSkillLevel", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int passiveTwoSkillLevel
		{
			set { _passiveTwoSkillLevel = value;}
		}
	}
	
}
