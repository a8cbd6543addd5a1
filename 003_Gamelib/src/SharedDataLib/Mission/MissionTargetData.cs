/*
 * Reads and writes a mission "Target" node that carries a target kind and a range, and the range
 * defaults to 30 on both the instance and the staging object. Values read go first into the shared
 * static sData and are then copied onto the instance. Names this class does not know go to an
 * optional handler, so a derived class can pick up its own values in the same pass.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

namespace SharedDataLib.Mission
{
	[Serializable]
	public class MissionTargetData : MissionBaseData
	{
		public float Range = 30;

		class Deserialized
		{
			internal int TargetKind;
			internal float Range = 30;
		}

		static readonly Deserialized sData = new Deserialized();

		int m_targetKind;

		/// <summary>
		/// _handler may be null; the ?. call then drops any unknown names.
		/// </summary>
		protected MissionTargetData(XmlReader _node, MissionDataSerializer.HandleElement _handler = null) : base(_node)
		{
			MissionDataSerializer.Deserialize(
				_node,
				sData,
				(_name, _content) =>
				{
					switch (_name)
					{
						case "targetKind":
							sData.TargetKind = MissionDataSerializer.GetInt(_content);
							break;
						case "range":
							sData.Range = MissionDataSerializer.GetFloat(_content);
							break;
						default:
							_handler?.Invoke(_name, _content);
							break;
					}
				});

			TargetKind = sData.TargetKind;
			Range = sData.Range;
		}

		public MissionTargetData() : base()
		{
		}

		static MissionDataSerializer.SerializeHandler sSerializeHandler;
		static MissionDataSerializer.DeserializeHandler sDeserializeHandler;

		public static void InitializeFactory()
		{
			MissionLoader.RegisterGenereator(
				"Target",
				(_node) =>
				{
					return new MissionTargetData(_node);
				});
		}

		protected override void Serialize(XmlWriter _writer)
		{
			base.Serialize(_writer);
			MissionDataSerializer.SerializeAttribute(_writer, "targetKind", m_targetKind);
			MissionDataSerializer.SerializeAttribute(_writer, "range", Range);
		}

		protected override string NodeName
		{
			get
			{
				return "Target";
			}
		}

		/// <summary>
		/// Write-only; the value lands in m_targetKind, which Serialize writes as targetKind.
		/// </summary>
		public int TargetKind
		{
			set
			{
				m_targetKind = value;
			}
		}

		static void ResetValues(MissionDataSerializer serializer, XmlWriter writer)
		{
			sData.TargetKind = 0;
			sData.Range = 30;
		}
	}
}
