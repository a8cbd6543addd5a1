/*
 * Protobuf-net contract for the three skills of a tier, one active and two passive, each an
 * AssassinSkill sub-message that may be absent.
 */
using System;
using System.ComponentModel;
using ProtoBuf;





namespace AcierProtocol
{
	[Serializable]
	[ProtoContract(Name="AssassinSkills")]
	public partial class AssassinSkills: IExtensible
	{
		/// <summary>
		/// All three start null and are skipped while null, so readers must null-check each one
		/// before reading level or unlocked.
		/// </summary>
		private AssassinSkill _activeSkill;
		private AssassinSkill _passiveOneSkill;
		private AssassinSkill _passiveTwoSkill;
		private IExtension extensionObject;
	
		public AssassinSkills()
		{
		}
		
		/// <summary>
		/// The tags run from 2 to 4 and are what the wire carries, so renumbering them would stop
		/// existing messages from decoding into these properties.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name="activeSkill", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public AssassinSkill activeSkill
		{
			get { return _activeSkill; }
			set { _activeSkill = value;}
		}
		
		[ProtoMember(3, IsRequired = false, Name="passiveOneSkill", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public AssassinSkill passiveOneSkill
		{
			get { return _passiveOneSkill; }
			set { _passiveOneSkill = value;}
		}
		
		[ProtoMember(4, IsRequired = false, Name="passiveTwoSkill", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public AssassinSkill passiveTwoSkill
		{
			get { return _passiveTwoSkill; }
			set { _passiveTwoSkill = value;}
		}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
