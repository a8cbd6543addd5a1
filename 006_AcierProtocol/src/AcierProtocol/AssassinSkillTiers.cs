/*
 * Protobuf-net contract wrapping a list of AssassinSkillTier_ entries. Assassin holds one such
 * list for its base class and one for its extended class.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;





namespace AcierProtocol
{
	[Serializable]
	[ProtoContract(Name="AssassinSkillTiers")]
	public partial class AssassinSkillTiers: IExtensible
	{
		/// <summary>
		/// A fixed list, filled in place on decode. An empty list writes nothing.
		/// </summary>
		private readonly List<AssassinSkillTier_> _skillTiers = new List<AssassinSkillTier_>();
		private IExtension extensionObject;
	
		public AssassinSkillTiers()
		{
		}

		[ProtoMember(1, Name="skillTiers", DataFormat = DataFormat.Default)]
		public List<AssassinSkillTier_> skillTiers
		{
			get { return _skillTiers; }
		}
		
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
