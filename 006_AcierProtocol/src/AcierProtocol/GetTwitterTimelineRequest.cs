/*
 * Protobuf-net request holding one language enum at tag 1, encoded as the varint of its integer
 * value.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace AcierProtocol
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="GetTwitterTimelineRequest")]
	public partial class GetTwitterTimelineRequest : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Starts at ELanguages.AlvoRia to match DefaultValue; that value is omitted on write, so
		/// it is also what a reader gets when no language was sent.
		/// </summary>
		private ELanguages _language = ELanguages.AlvoRia;
		private global::ProtoBuf.IExtension extensionObject;
		public GetTwitterTimelineRequest()
		{
		}
		[global::ProtoBuf.ProtoMember(1, IsRequired=false, Name="language", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(ELanguages.AlvoRia)]
		public ELanguages language
		{
			get { return _language; }
			set
			{
				_language = value;
			}
		}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
