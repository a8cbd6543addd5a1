/*
 * Defines a protobuf-net message holding one amount of one resource type, and a wrapper that holds
 * a list of them as a repeated field at tag 1. The nested enum lets callers build a Resource
 * through a second constructor, which casts it to EResourceType.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;

namespace AcierProtocol
{
	[global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"Resource")]
	public partial class Resource : global::ProtoBuf.IExtensible
	{
		public Resource() {}

		/// <summary>The resources under the names the inventory screen gives them.</summary>
		public enum EResource
		{
			EResource_Cash = EResourceType.HardCurrency,
		}

		/// <summary>
		/// The cast works by number: EResource_Cash has the value of HardCurrency. For example, new
		/// Resource(EResource.EResource_Cash, 5) gives type HardCurrency and amount 5.
		/// </summary>
		public Resource(EResource _type, long _amount)
		{
			type = (EResourceType)_type;
			amount = _amount;
		}
		
		private long _amount = default(long);
		/// <summary>
		/// TwosComplement writes a plain varint. An amount of 300 takes two bytes, any negative
		/// amount takes ten, and 0 equals the default and is not written.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"amount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long amount
		{
			get { return _amount; }
			set { _amount = value; }
		}
		/// <summary>
		/// The initializer and DefaultValue both name HardCurrency, so that value is left off the
		/// wire and the reader's initializer restores it.
		/// </summary>
		private AcierProtocol.EResourceType _type = AcierProtocol.EResourceType.HardCurrency;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(AcierProtocol.EResourceType.HardCurrency)]
		public AcierProtocol.EResourceType type
		{
			get { return _type; }
			set { _type = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	
	[global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"Resources")]
	public partial class Resources : global::ProtoBuf.IExtensible
	{
		public Resources() {}
		
		/// <summary>
		/// Read-only with no setter: protobuf-net adds decoded items to this existing list.
		/// Deserializing into an instance that already has items appends to them, and an empty list
		/// writes nothing.
		/// </summary>
		private readonly global::System.Collections.Generic.List<AcierProtocol.Resource> _resources = new global::System.Collections.Generic.List<AcierProtocol.Resource>();
		[global::ProtoBuf.ProtoMemberAttribute(1, Name=@"resources", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<AcierProtocol.Resource> resources
		{
			get { return _resources; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
