/*
 * An area node that adds an area size to the area base values. Its handler sits at the end of the
 * chain MissionBaseData, then MissionAreaBaseData, then this class. So it sees only the names that
 * those two levels pass on.
 */
using System;
using System.Xml;
namespace SharedDataLib.Mission
{
	[Serializable]
	public sealed class MissionAreaData : MissionAreaBaseData
	{
		public AcierProtocol.EAreaSize AreaSize;

		private static MissionAreaData.Deserialized sData = new MissionAreaData.Deserialized();

		private class Deserialized
		{
			internal AcierProtocol.EAreaSize AreaSize;
		}

		private MissionAreaData(XmlReader _node) : base(_node, delegate(string name, XmlReader content)
		{
			if (name == "AreaSize")
			{
				// Read with ReadInt and cast without a check against EAreaSize; it is written back
				// as the same number.
				MissionAreaData.sData.AreaSize = (AcierProtocol.EAreaSize)MissionDataSerializer.ReadInt(content);
			}
		})
		{
			// Without an AreaSize in the XML, this is the EAreaSize value 0 from the fresh staging
			// object.
			this.AreaSize = MissionAreaData.sData.AreaSize;
			MissionAreaData.sData = new MissionAreaData.Deserialized();
		}

		public MissionAreaData()
		{
		}

		public static void InitializeFactory()
		{
			MissionAreaData.s_DeserializationFactory.Add(typeof(MissionAreaData).Name, delegate(XmlReader _reader)
			{
				return new MissionAreaData(_reader);
			});
			MissionAreaData.s_SerializationFactory.Add(typeof(MissionAreaData).Name, delegate(MissionDataSerializer obj, XmlWriter writer)
			{
				(obj as MissionAreaData).Serialize(writer);
			});
		}

		protected override string NodeName
		{
			get
			{
				return typeof(MissionAreaData).Name;
			}
		}

		protected override void Serialize(XmlWriter _writer)
		{
			base.Serialize(_writer);
			base.Serialize(_writer, "AreaSize", new int?((int)this.AreaSize));
		}
	}
}
