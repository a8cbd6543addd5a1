using System;
using System.ComponentModel;
using ProtoBuf;

namespace AcierProtocol
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="GetProductIdentifierRequest")]
	public class GetProductIdentifierRequest : global::ProtoBuf.IExtensible
	{
		private EShopPortal _shopPortalId;
		private global::ProtoBuf.IExtension extensionObject;
		public GetProductIdentifierRequest()
		{
		}
		[global::ProtoBuf.ProtoMember(1, IsRequired=false, Name="shopPortalId", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(EShopPortal.All)]
		public EShopPortal shopPortalId
		{
			set
			{
			}
		}
	}
}
