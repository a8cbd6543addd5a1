using System;
using System.Xml;
namespace SharedDataLib.Mission
{
	/// <summary>
	/// The registry of the mission node generators: each node type registers the generator that reads
	/// the nodes of its name (Globals.Init registers them all).
	/// </summary>
	public static class MissionLoader
	{
		public static void RegisterGenereator(string _nodeName, Func<XmlReader, MissionDataSerializer> _generator)
		{
			// Replaces any generator already registered for the name rather than throwing.
			MissionDataSerializer.AddGenerator(_nodeName, _generator);
		}
	}
}
