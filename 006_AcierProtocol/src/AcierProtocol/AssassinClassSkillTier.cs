/*
 * Protobuf-net contract that pairs a class id with a list of AssassinSkillTier entries.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;





namespace AcierProtocol
{
	[Serializable]
	[ProtoContract(Name="AssassinClassSkillTier")]
	public partial class AssassinClassSkillTier: IExtensible
	{
		/// <summary>
		/// No initializer, so until set or decoded it holds 0, a number with no named member in
		/// EClassTypeId. Because the member is required, it is written on every serialize.
		/// </summary>
		private AcierProtocol.Assassin.EClassTypeId _classTypeId;
		private readonly List<AssassinSkillTier> _tiers = new List<AssassinSkillTier>();
		private IExtension extensionObject;
	
		public AssassinClassSkillTier()
		{
		}
		
		[ProtoMember(1, IsRequired = true, Name="classTypeId", DataFormat = DataFormat.TwosComplement)]
		public AcierProtocol.Assassin.EClassTypeId classTypeId
		{
			get { return _classTypeId; }
			set { _classTypeId = value;}
		}

		[ProtoMember(2, Name="tiers", DataFormat = DataFormat.Default)]
		public List<AssassinSkillTier> tiers
		{
			get { return _tiers; }
		}
		
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
