/*
 * Declares a protobuf-net request and response pair. The request carries one string at tag 1. The
 * response declares no fields, so it serializes to zero bytes unless extension data was kept from
 * an earlier read.
 */
using System;
using ProtoBuf;

namespace AcierProtocol
{
	[global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"ResetSkillTreeRequest")]
	public partial class ResetSkillTreeRequest : global::ProtoBuf.IExtensible
	{
		public ResetSkillTreeRequest() {}

		private string _assassinId;
		/// <summary>
		/// Marked IsRequired and given no DefaultValue, so the serializer writes the value even
		/// when it is the empty string.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"assassinId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string assassinId
		{
			get { return _assassinId; }
			set { _assassinId = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	
	[global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"ResetSkillTreeResponse")]
	public partial class ResetSkillTreeResponse : global::ProtoBuf.IExtensible
	{
		public ResetSkillTreeResponse() {}
		/// <summary>
		/// With no declared members, every field a reader meets in this message goes to the
		/// extension object.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
