using System;
using ProtoBuf;





namespace AcierProtocol
{
	[Serializable]
	[ProtoContract(Name="AbortTrainingResponse")]
	public partial class AbortTrainingResponse: IExtensible
	{
		private IExtension extensionObject;
	
		public AbortTrainingResponse()
		{
		}
		
	}
	
}
