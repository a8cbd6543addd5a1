/*
 * Protobuf-net contract for one skill's state: an integer level and an unlocked flag.
 */
using System;
using System.ComponentModel;
using ProtoBuf;





namespace AcierProtocol
{
	[Serializable]
	[ProtoContract(Name="AssassinSkill")]
	public partial class AssassinSkill: IExtensible
	{
		/// <summary>
		/// Level 0 and unlocked false are the defaults and are not written. A fresh skill
		/// serializes to an empty message and decodes back the same.
		/// </summary>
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
			get { return _level; }
			set { _level = value;}
		}
		
		[ProtoMember(2, IsRequired = false, Name="unlocked", DataFormat = DataFormat.Default)]
		[DefaultValue(false)]
		public bool unlocked
		{
			get { return _unlocked; }
			set { _unlocked = value;}
		}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
