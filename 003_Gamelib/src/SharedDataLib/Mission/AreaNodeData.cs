/*
 * A mission node type that carries only the shared base values: ID, the activate and remove ids,
 * and the map icon settings. It registers a reader and a writer under "AreaNodeData" and writes
 * those values as attributes of an element with that name.
 */
using System;
using System.Xml;
namespace SharedDataLib.Mission
{
	[Serializable]
	public sealed class AreaNodeData : MissionBaseData
	{
		private AreaNodeData(XmlReader _node) : base(_node, null)
		{
		}

		public AreaNodeData()
		{
		}

		public static void InitializeFactory()
		{
			AreaNodeData.s_DeserializationFactory.Add(typeof(AreaNodeData).Name, (XmlReader _reader) => new AreaNodeData(_reader));
			AreaNodeData.s_SerializationFactory.Add(typeof(AreaNodeData).Name, delegate(MissionDataSerializer _obj, XmlWriter _writer)
			{
				AreaNodeData areaNodeData = _obj as AreaNodeData;
				if (areaNodeData != null)
				{
					areaNodeData.Serialize(_writer);
				}
			});
		}

		protected override string NodeName
		{
			get
			{
				return typeof(AreaNodeData).Name;
			}
		}

		protected override void Serialize(XmlWriter _writer)
		{
			base.Serialize(_writer);
		}
	}
}
