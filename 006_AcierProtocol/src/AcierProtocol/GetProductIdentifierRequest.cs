/*
 * Protobuf-net request holding one enum field, shopPortalId at tag 1, encoded as a varint of the
 * enum's integer value.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace AcierProtocol
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="GetProductIdentifierRequest")]
	public partial class GetProductIdentifierRequest : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Initialized to EShopPortal.All to match DefaultValue; All is not written, so an omitted
		/// field and an explicit All read back the same.
		/// </summary>
		private EShopPortal _shopPortalId = EShopPortal.All;
		private global::ProtoBuf.IExtension extensionObject;
		public GetProductIdentifierRequest()
		{
		}
		[global::ProtoBuf.ProtoMember(1, IsRequired=false, Name="shopPortalId", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(EShopPortal.All)]
		public EShopPortal shopPortalId
		{
			get { return _shopPortalId; }
			set
			{
				_shopPortalId = value;
			}
		}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
