/*
 * Root of the mission node types. It holds the id, the activate and remove ids and the map icon
 * settings that every node carries, and links XML reading and writing for them. The XML
 * constructor wraps a subclass handler so that its own five names are taken first. Any other name,
 * or a null name, is passed on. Values go through a static staging object because the handler
 * cannot reach the instance. Write opens an element named by NodeName, lets the Serialize chain
 * add attributes from this level down, then closes the element.
 */
using System.Xml;
namespace SharedDataLib.Mission
{
	public abstract class MissionBaseData : MissionDataSerializer
	{
		public const long c_DefaultInvalidId = -2L;

		public const string c_DefaultInvalidIdStr = "NONE";

		public long ActivateAtId;

		public long RemoveAtId;

		/// <summary>
		/// Readonly, so only a constructor sets it; the public constructor leaves it at 0.
		/// </summary>
		public readonly long ID;

		public AcierProtocol.EMapIconType MapIcon;

		public bool ClampMapIconOnBorder;

		/// <summary>
		/// Shared by every read of every subclass, so one node must finish reading before another
		/// starts.
		/// </summary>
		private static MissionBaseData.Deserialized sData = new MissionBaseData.Deserialized();

		private class Deserialized
		{
			internal long ID;

			internal long ActivateAtId;

			internal long RemoveAtId;

			internal AcierProtocol.EMapIconType MapIcon;

			internal bool ClampMapIconOnBorder;
		}

		protected MissionBaseData()
		{
		}

		/// <summary>
		/// MissionDataSerializer's constructor reads the whole node before any constructor body
		/// runs. So by the time a body copies from its staging, every level's staging has been
		/// filled.
		/// </summary>
		protected MissionBaseData(XmlReader _node, MissionDataSerializer.HandleElement _handler = null) 
                    : base(_node, delegate(string name, XmlReader content)
                        {
			                if (name != null)
			                {
                                if (name == "ID")
                                {
                                    MissionBaseData.sData.ID = MissionDataSerializer.ReadLong(content);
                                    return;
                                }
				                if (name == "ActivateAtId")
				                {
                                    MissionBaseData.sData.ActivateAtId = MissionDataSerializer.ReadLong(content);
                                    return;
				                }
				                if (name == "RemoveAtId")
				                {
                                    MissionBaseData.sData.RemoveAtId = MissionDataSerializer.ReadLong(content);
                                    return;
				                }
				                if (name == "MapIcon")
				                {
                                    MissionBaseData.sData.MapIcon = (AcierProtocol.EMapIconType)MissionDataSerializer.ReadEnum(content);
                                    return;
				                }
				                if (name == "ClampMapIconOnBorder")
				                {
                                    MissionBaseData.sData.ClampMapIconOnBorder = MissionDataSerializer.ReadBool(content);
                                    return;
				                }
			                }
			                if (_handler != null)
			                {
				                _handler(name, content);
			                }
		                })
		{
			this.ID = MissionBaseData.sData.ID;
			this.ActivateAtId = MissionBaseData.sData.ActivateAtId;
			this.RemoveAtId = MissionBaseData.sData.RemoveAtId;
			this.MapIcon = MissionBaseData.sData.MapIcon;
			this.ClampMapIconOnBorder = MissionBaseData.sData.ClampMapIconOnBorder;
			// Names missing from the XML read as 0 and false from the fresh staging. A node
			// without ActivateAtId therefore gets 0, not c_DefaultInvalidId.
			MissionBaseData.sData = new MissionBaseData.Deserialized();
		}

		/// <summary>
		/// Writes this node: an element named NodeName that holds its values.
		/// </summary>
		public void Write(XmlWriter _writer)
		{
			_writer.WriteStartElement(this.NodeName);
			this.Serialize(_writer);
			_writer.WriteEndElement();
		}

		protected virtual void Serialize(XmlWriter _writer)
		{
			base.Serialize(_writer, "ID", new long?(this.ID));
			base.Serialize(_writer, "ActivateAtId", new long?(this.ActivateAtId));
			base.Serialize(_writer, "RemoveAtId", new long?(this.RemoveAtId));
			base.Serialize(_writer, "MapIcon", new int?((int)this.MapIcon));
			base.Serialize(_writer, "ClampMapIconOnBorder", this.ClampMapIconOnBorder);
		}
	}
}
