/*
 * Protobuf-net contract for one rank as a player holds it: the rank index, claimed and read flags,
 * and an unlock timestamp kept as a long.
 */
using System;
using System.ComponentModel;
using ProtoBuf;





namespace AcierProtocol
{
	[Serializable]
	[ProtoContract(Name="AchievementRank")]
	public partial class AchievementRank: IExtensible
	{
		/// <summary>
		/// Index 0 matches the DefaultValue, so it is never written and is read back from the
		/// missing field.
		/// </summary>
		private int _idx;
		private bool _claimed;
		/// <summary>
		/// A plain long whose unit this class does not fix. 0 is the default and is left off the
		/// wire, so it cannot be told apart from an absent date.
		/// </summary>
		private long _unlockDate;
		/// <summary>
		/// Both flags default to false and are only written when true.
		/// </summary>
		private bool _isRead;
		private IExtension extensionObject;
	
		public AchievementRank()
		{
		}
		
		[ProtoMember(1, IsRequired = false, Name="idx", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int idx
		{
			get { return _idx; }
			set { _idx = value;}
		}
		
		[ProtoMember(2, IsRequired = false, Name="claimed", DataFormat = DataFormat.Default)]
		[DefaultValue(false)]
		public bool claimed
		{
			get { return _claimed; }
			set { _claimed = value;}
		}
		
		[ProtoMember(3, IsRequired = false, Name="unlockDate", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0L)]
		public long unlockDate
		{
			get { return _unlockDate; }
			set { _unlockDate = value;}
		}
		
		[ProtoMember(4, IsRequired = false, Name="isRead", DataFormat = DataFormat.Default)]
		[DefaultValue(false)]
		public bool isRead
		{
			get { return _isRead; }
			set { _isRead = value;}
		}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
