/*
 * Protobuf-net contract wrapping a list of Assassin messages, plus an unserialized accessor for
 * the active assassin.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;





namespace AcierProtocol
{
	[Serializable]
	[ProtoContract(Name="Assassins")]
	public partial class Assassins: IExtensible
	{
		/// <summary>
		/// A fixed list, filled in place on decode; an empty list writes nothing.
		/// </summary>
		private readonly List<Assassin> _assassins = new List<Assassin>();
		private IExtension extensionObject;
	
		public Assassins()
		{
		}

		[ProtoMember(1, Name="assassins", DataFormat = DataFormat.Default)]
		public List<Assassin> assassins
		{
			get { return _assassins; }
		}
		
		/// <summary>The assassin the hub screens show.</summary>
		public Assassin CurrentAssassin
		{
			// Reads the AppCache singleton's UserHandler, not this list. The result need not be
			// one of assassins, and it is the same for every Assassins instance.
			get { return global::AppCache.Instance.UserHandler.ActiveAssassin; }
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
