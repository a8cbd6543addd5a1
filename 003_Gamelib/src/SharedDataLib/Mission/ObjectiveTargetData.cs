/*
 * Abstract base for objectives aimed at a list of target ids. The reading constructor appends the
 * targets array to the shared staged list, passes other names to the optional handler, and then
 * copies the staged ids into the instance's own list. Targets returns that live list, which is
 * what Serialize writes.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace SharedDataLib.Mission
{
	public abstract class ObjectiveTargetData : ObjectiveBaseData
	{
		class Deserialized
		{
			internal List<long> m_targets = new List<long>();
		}

		static readonly Deserialized sData = new Deserialized();

		List<long> m_targets = new List<long>();

		protected ObjectiveTargetData(XmlReader _node, MissionDataSerializer.HandleElement _handle) : base(_node, null)
		{
			MissionDataSerializer.Deserialize(
				_node,
				sData,
				(name, content) =>
				{
					switch (name)
					{
						case "targets":
							sData.m_targets.AddRange(MissionDataSerializer.GetLongArray(content));
							break;
						default:
							_handle?.Invoke(name, content);
							break;
					}
				});

			// Clearing first and copying means the instance never shares the staged list object.
			m_targets.Clear();
			m_targets.AddRange(sData.m_targets);
		}

		protected ObjectiveTargetData() : base()
		{
		}

		protected override void Serialize(XmlWriter _writer)
		{
			base.Serialize(_writer);
			MissionDataSerializer.SerializeLongArray(_writer, "targets", m_targets);
		}

		public List<long> Targets
		{
			get
			{
				return m_targets;
			}
		}
	}
}
