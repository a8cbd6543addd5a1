/*
 * Declares the "StayAlive" objective, which holds nothing beyond ObjectiveBaseData and relies on
 * the base for reading and writing.
 */
using System.Xml;

namespace SharedDataLib.Mission
{
	public class ObjectiveStayAliveData : ObjectiveBaseData
	{
		public ObjectiveStayAliveData() : base()
		{
		}

		ObjectiveStayAliveData(XmlReader _node) : base(_node, null)
		{
		}

		public static void InitializeFactory()
		{
			MissionLoader.RegisterGenereator("StayAlive", (_node) => { return new ObjectiveStayAliveData(_node); });
		}

		protected override string NodeName
		{
			get
			{
				return "StayAlive";
			}
		}
	}
}
