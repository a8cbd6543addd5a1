/*
 * A formation node with nothing of its own. It passes no handler, so only the base and formation
 * values are read, and its Serialize adds nothing to theirs. It registers under
 * "MissionNpcFormationData" for reading and writing.
 */
using System;
using System.Xml;
namespace SharedDataLib.Mission
{
	[Serializable]
	public sealed class MissionNpcFormationData : MissionFormationBaseData
	{
		private MissionNpcFormationData(XmlReader _node) : base(_node, null)
		{
		}

		public MissionNpcFormationData()
		{
		}

		public static void InitializeFactory()
		{
			MissionNpcFormationData.s_DeserializationFactory.Add(typeof(MissionNpcFormationData).Name, delegate(XmlReader _reader)
			{
				return new MissionNpcFormationData(_reader);
			});
			MissionNpcFormationData.s_SerializationFactory.Add(typeof(MissionNpcFormationData).Name, delegate(MissionDataSerializer obj, XmlWriter writer)
			{
				(obj as MissionNpcFormationData).Serialize(writer);
			});
		}

		protected override string NodeName
		{
			get
			{
				return typeof(MissionNpcFormationData).Name;
			}
		}

		protected override void Serialize(XmlWriter _writer)
		{
			base.Serialize(_writer);
		}
	}
}
