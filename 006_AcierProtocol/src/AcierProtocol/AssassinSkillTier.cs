/*
 * Protobuf-net contract for one skill tier: a tier id plus a level number for the active skill and
 * for each of the two passive skills. AssassinClassSkillTier holds a list of these.
 */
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
		
		/// <summary>
		/// The only required member. With no DefaultValue it is written on every serialize, 0
		/// included.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name="tierId", DataFormat = DataFormat.TwosComplement)]
		public int tierId
		{
			get { return _tierId; }
			set { _tierId = value;}
		}
		
		/// <summary>
		/// The three levels default to 0 and are omitted when 0, so untouched skills add nothing to
		/// the message.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name="activeSkillLevel", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int activeSkillLevel
		{
			get { return _activeSkillLevel; }
			set { _activeSkillLevel = value;}
		}
		
		[ProtoMember(3, IsRequired = false, Name="passiveOneSkillLevel", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int passiveOneSkillLevel
		{
			get { return _passiveOneSkillLevel; }
			set { _passiveOneSkillLevel = value;}
		}
		
		[ProtoMember(4, IsRequired = false, Name="passiveTwoSkillLevel", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int passiveTwoSkillLevel
		{
			get { return _passiveTwoSkillLevel; }
			set { _passiveTwoSkillLevel = value;}
		}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
