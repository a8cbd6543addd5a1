/*
 * Reads and writes an "Annotation" node that holds a text id and a flag for waiting on
 * confirmation. The reading constructor stages both values in the shared static sData, which the
 * lambda passed to MissionDataSerializer.Deserialize fills. It then copies them onto the public
 * fields, and Serialize writes both back as attributes after the base data.
 */
using AcierProtocol;
using System;
using System.Xml;
using System.Xml.Serialization;

namespace SharedDataLib.Mission
{
	[Serializable]
	public class MissionTextAnnotationData : MissionBaseData
	{
		public int TextId;
		public bool WaitForConfirmation;

		class Deserialized
		{
			internal int TextId;
			internal bool WaitForConfirmation;
		};

		/// <summary>
		/// There is one staging object for the whole class; after a read it still holds that node's
		/// values.
		/// </summary>
		static readonly Deserialized sData = new Deserialized();

		MissionTextAnnotationData(XmlReader _node) : base(_node)
		{
			MissionDataSerializer.Deserialize(
				_node,
				sData,
				(name, content) =>
				{
					switch (name)
					{
						case "textId":
							sData.TextId = MissionDataSerializer.GetInt(content);
							break;
						case "waitForConfirmation":
							sData.WaitForConfirmation = MissionDataSerializer.GetBool(content);
							break;
					}
				});

			// Names other than textId and waitForConfirmation are ignored, so a missing value
			// leaves whatever sData already held.
			TextId = sData.TextId;
			WaitForConfirmation = sData.WaitForConfirmation;
		}

		public MissionTextAnnotationData() : base()
		{
		}

		static MissionDataSerializer.SerializeHandler sSerializeHandler;
		static MissionDataSerializer.DeserializeHandler sDeserializeHandler;
		static MissionDataSerializer.HandleElement sElementHandler;

		public static void InitializeFactory()
		{
			MissionLoader.RegisterGenereator(
				"Annotation",
				(_node) =>
				{
					return new MissionTextAnnotationData(_node);
				});
		}

		protected override string NodeName
		{
			get
			{
				return "Annotation";
			}
		}

		protected override void Serialize(XmlWriter _writer)
		{
			base.Serialize(_writer);
			MissionDataSerializer.SerializeAttribute(_writer, "textId", TextId);
			MissionDataSerializer.SerializeAttribute(_writer, "waitForConfirmation", WaitForConfirmation);
		}

		/// <summary>
		/// Restores the staging defaults: id 0, with waiting for confirmation turned on.
		/// </summary>
		static void ResetValues(MissionDataSerializer serializer, XmlWriter writer)
		{
			sData.TextId = 0;
			sData.WaitForConfirmation = true;
		}

		static void OnElement(string name, XmlReader content)
		{
		}
	}
}
