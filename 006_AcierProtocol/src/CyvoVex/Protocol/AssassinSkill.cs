using System;
using System.ComponentModel;
using ProtoBuf;





namespace AcierProtocol
{
	[Serializable]
	[ProtoContract(Name="AssassinSkill")]
	public partial class AssassinSkill: IExtensible
	{
		private int _level;
		private bool _unlocked;
		private IExtension extensionObject;
	
		public AssassinSkill()
		{
		}
		
		[ProtoMember(1, IsRequired = false, Name="level", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int level
		{
			set { _level = value;}
		}
		
		[ProtoMember(2, IsRequired = false, Name="unlocked", DataFormat = DataFormat.Default)]
		[DefaultValue(false)]
		public bool unlocked
		{
			set { _unlocked = value;}
		}
	}
	
}
