using System;
using Assets.Scripts.Main.UI.DataModelDescGen;
using SharedBaseLib.Serialization;

namespace Assets.Scripts.Mission.Logic.StateMachines
{
	public interface ICallbackPayload : IDelayPayload, IPayload
	{
		Action<bool> Callback { get; }
	}
}
