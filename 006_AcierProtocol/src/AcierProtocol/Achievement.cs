/*
 * Protobuf-net contract pairing an achievement definition id with a list of AchievementRank
 * records.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;





namespace AcierProtocol
{
	[Serializable]
	[ProtoContract(Name="Achievement")]
	public partial class Achievement: IExtensible
	{
		private string _definitionId = "";
		/// <summary>
		/// Readonly and getter-only, so protobuf-net fills this same list on decode. An empty list
		/// writes nothing, so "no ranks" and "field absent" look alike.
		/// </summary>
		private readonly List<AchievementRank> _ranks = new List<AchievementRank>();
		private IExtension extensionObject;
	
		public Achievement()
		{
		}
		
		[ProtoMember(1, IsRequired = false, Name="definitionId", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string definitionId
		{
			get { return _definitionId; }
			set { _definitionId = value;}
		}

		[ProtoMember(2, Name="ranks", DataFormat = DataFormat.Default)]
		public List<AchievementRank> ranks
		{
			get { return _ranks; }
		}
		
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
