/*
 * Base for spawn nodes; it adds an IsMimic flag to the base values. Its constructor wraps the
 * subclass handler: "IsMimic" is taken here, and every other name, null included, goes to the
 * subclass handler when there is one. The flag passes through a static staging object that is
 * replaced after each read.
 */
using System.Xml;
namespace SharedDataLib.Mission
{
	public abstract class MissionSpawnEntityData : MissionBaseData
	{
		public bool IsMimic;

		private static MissionSpawnEntityData.Deserialized sData = new MissionSpawnEntityData.Deserialized();

		private class Deserialized
		{
			internal bool IsMimic;
		}

		protected MissionSpawnEntityData(XmlReader _node, MissionDataSerializer.HandleElement _handler = null) 
                    : base(_node, delegate(string name, XmlReader content)
		                {
			                if (name == "IsMimic")
			                {
				                MissionSpawnEntityData.sData.IsMimic = MissionDataSerializer.ReadBool(content);
				                return;
			                }
			                if (_handler != null)
			                {
				                _handler(name, content);
			                }
		                })
		{
			this.IsMimic = MissionSpawnEntityData.sData.IsMimic;
			MissionSpawnEntityData.sData = new MissionSpawnEntityData.Deserialized();
		}

		protected MissionSpawnEntityData()
		{
		}

		protected override void Serialize(XmlWriter _writer)
		{
			base.Serialize(_writer);
			base.Serialize(_writer, "IsMimic", this.IsMimic);
		}
	}
}
