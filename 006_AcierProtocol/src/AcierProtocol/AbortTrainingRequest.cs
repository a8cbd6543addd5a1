/*
 * Protobuf-net contract for a message that carries one assassin id string, along with a store for
 * fields this contract does not declare.
 */
using System;
using System.ComponentModel;
using ProtoBuf;





namespace AcierProtocol
{
	[Serializable]
	[ProtoContract(Name="AbortTrainingRequest")]
	public partial class AbortTrainingRequest: IExtensible
	{
		/// <summary>
		/// Starts empty to match its DefaultValue. An unset id is left off the wire, and a message
		/// without field 1 decodes with an empty id, not null.
		/// </summary>
		private string _assassinId = "";
		private IExtension extensionObject;
	
		public AbortTrainingRequest()
		{
		}
		
		[ProtoMember(1, IsRequired = false, Name="assassinId", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string assassinId
		{
			get { return _assassinId; }
			set { _assassinId = value;}
		}
		
		/// <summary>
		/// Gives protobuf-net a store for unknown fields, made only when first needed, so those
		/// fields survive a decode and re-encode. With createIfMissing false it can return null.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
