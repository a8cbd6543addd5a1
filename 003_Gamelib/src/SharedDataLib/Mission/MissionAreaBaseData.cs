/*
 * Base for mission area nodes; it adds a minimap flag and an area type to the base values. Its
 * constructor wraps the subclass handler: "DoNotRenderOnMiniMap" and "Type" are taken here, and
 * every other name goes on to the subclass handler when there is one.
 */
using System;
using System.Xml;
namespace SharedDataLib.Mission
{
	public abstract class MissionAreaBaseData : MissionBaseData
	{
		public bool DoNotRenderOnMiniMap;

		public AcierProtocol.EMissionAreaType Type;

		private static MissionAreaBaseData.Deserialized sData = new MissionAreaBaseData.Deserialized();

		private class Deserialized
		{
			internal bool DoNotRenderOnMiniMap;

			internal AcierProtocol.EMissionAreaType Type;
		}

		protected MissionAreaBaseData(XmlReader _node, MissionDataSerializer.HandleElement _handle) : base(_node, delegate(string name, XmlReader content)
		{
			if (name != null)
			{
				if (!(name == "DoNotRenderOnMiniMap"))
				{
					if (!(name == "Type"))
					{
						if (_handle != null)
						{
							_handle(name, content);
						}
					}
					else
					{
						// ReadEnum parses an int and the cast does not check it, so a stored 99
						// becomes an undefined EMissionAreaType.
						MissionAreaBaseData.sData.Type = (AcierProtocol.EMissionAreaType)MissionDataSerializer.ReadEnum(content);
					}
				}
				else
				{
					MissionAreaBaseData.sData.DoNotRenderOnMiniMap = MissionDataSerializer.ReadBool(content);
				}
			}
		})
		{
			this.DoNotRenderOnMiniMap = MissionAreaBaseData.sData.DoNotRenderOnMiniMap;
			this.Type = MissionAreaBaseData.sData.Type;
			MissionAreaBaseData.sData = new MissionAreaBaseData.Deserialized();
		}

		protected MissionAreaBaseData()
		{
		}

		protected override void Serialize(XmlWriter _writer)
		{
			base.Serialize(_writer);
			base.Serialize(_writer, "DoNotRenderOnMiniMap", this.DoNotRenderOnMiniMap);
			// Written as the enum's number, the form the reader parses.
			base.Serialize(_writer, "Type", new int?((int)this.Type));
		}
	}
}
