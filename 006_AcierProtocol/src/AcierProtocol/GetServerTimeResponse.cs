/*
 * Protobuf-net response holding one 64-bit integer at tag 1, written as a plain varint.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace AcierProtocol
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="GetServerTimeResponse")]
	public partial class GetServerTimeResponse : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Zero is the default and is not written, so a reader cannot tell a zero value from a
		/// missing one; a negative value takes ten bytes on the wire.
		/// </summary>
		private long _time;
		private global::ProtoBuf.IExtension extensionObject;
		public GetServerTimeResponse()
		{
		}
		[global::ProtoBuf.ProtoMember(1, IsRequired=false, Name="time", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0L)]
		public long time
		{
			get { return _time; }
			set
			{
				_time = value;
			}
		}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
