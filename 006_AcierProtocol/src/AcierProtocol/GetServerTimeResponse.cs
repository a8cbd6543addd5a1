using System;
using System.ComponentModel;
using ProtoBuf;

namespace AcierProtocol
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="GetServerTimeResponse")]
	public class GetServerTimeResponse : global::ProtoBuf.IExtensible
	{
		private long _time;
		private global::ProtoBuf.IExtension extensionObject;
		public GetServerTimeResponse()
		{
		}
		[global::ProtoBuf.ProtoMember(1, IsRequired=false, Name="time", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0L)]
		public long time
		{
			set
			{
			}
		}
	}
}
