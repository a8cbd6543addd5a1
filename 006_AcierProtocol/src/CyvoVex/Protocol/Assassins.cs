using System;
using System.Collections.Generic;
using ProtoBuf;





namespace AcierProtocol
{
	[Serializable]
	[ProtoContract(Name="Assassins")]
	public partial class Assassins: IExtensible
	{
		private readonly List<Assassin> _assassins;
		private IExtension extensionObject;
	
		public Assassins()
		{
		}

		[ProtoMember(1, Name="assassins", DataFormat = DataFormat.Default)]
		public List<Assassin> assassins
		{
			get { return _assassins; }
		}
		
	}
	
}
