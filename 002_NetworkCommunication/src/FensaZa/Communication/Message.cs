using System;
using SharedBaseLib.Core;

using SharedBaseLib.IO;


#if UNITY || UNITY_EDITOR
using Console = UnityEngine.Debug;
#endif

namespace FensaZa.Communication
{
	public class Message
	{
		public Message()
		{

		}
	}

	public class Params : Message
	{
	}

	public class Model : Message
	{
	}
}
