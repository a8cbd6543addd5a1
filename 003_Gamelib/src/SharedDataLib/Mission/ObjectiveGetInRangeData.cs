/*
 * Abstract base that adds a single target id and an Inverse flag to ObjectiveTargetData, with no
 * factory or NodeName of its own. A derived class passes a handler that receives every name except
 * inverse and targetID. This pass runs after ObjectiveTargetData's own pass has read the targets.
 */
using AcierProtocol;
using System;
using System.Xml;
using System.Xml.Serialization;

namespace SharedDataLib.Mission
{
	[Serializable]
	public abstract class ObjectiveGetInRangeData : ObjectiveTargetData
	{
		public long TargetID;
		public bool Inverse;

		class Deserialized
		{
			internal long TargetID;
			internal bool Inverse;
		};

		static readonly Deserialized sData = new Deserialized();

		protected ObjectiveGetInRangeData(XmlReader _node, MissionDataSerializer.HandleElement _handler) : base(_node, null)
		{
			MissionDataSerializer.Deserialize(
				_node,
				sData,
				(name, content) =>
				{
					switch (name)
					{
						case "inverse":
							sData.Inverse = MissionDataSerializer.GetBool(content);
							break;
						case "targetID":
							sData.TargetID = MissionDataSerializer.GetLong(content);
							break;
						default:
							_handler?.Invoke(name, content);
							break;
					}
				});

			TargetID = sData.TargetID;
			Inverse = sData.Inverse;
		}

		public ObjectiveGetInRangeData() : base()
		{
		}

		/// <summary>
		/// Both values are always written, after the targets.
		/// </summary>
		protected override void Serialize(XmlWriter _writer)
		{
			base.Serialize(_writer);
			MissionDataSerializer.SerializeAttribute(_writer, "inverse", Inverse);
			MissionDataSerializer.SerializeAttribute(_writer, "targetID", TargetID);
		}
	}
}
