/*
 * Protobuf-net contract that wraps a repeated list of Achievement entries so the whole list
 * travels as one message.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;





namespace AcierProtocol
{
	[Serializable]
	[ProtoContract(Name="Achievements")]
	public partial class Achievements: IExtensible
	{
		/// <summary>
		/// A fixed list instance, filled in place on decode. An empty list serializes to nothing.
		/// </summary>
		private readonly List<Achievement> _entries = new List<Achievement>();
		private IExtension extensionObject;
	
		public Achievements()
		{
		}

		[ProtoMember(1, Name="entries", DataFormat = DataFormat.Default)]
		public List<Achievement> entries
		{
			get { return _entries; }
		}
		
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
