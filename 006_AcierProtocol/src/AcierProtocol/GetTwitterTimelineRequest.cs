using System;
using System.ComponentModel;
using ProtoBuf;

namespace AcierProtocol
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="GetTwitterTimelineRequest")]
	public class GetTwitterTimelineRequest : global::ProtoBuf.IExtensible
	{
		private ELanguages _language;
		private global::ProtoBuf.IExtension extensionObject;
		public GetTwitterTimelineRequest()
		{
		}
		[global::ProtoBuf.ProtoMember(1, IsRequired=false, Name="language", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(ELanguages.AlvoRia)]
		public ELanguages language
		{
			set
			{
			}
		}
	}
}
