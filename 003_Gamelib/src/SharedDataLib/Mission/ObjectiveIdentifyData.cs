/*
 * Reads and writes an "Identify" target objective with one flag, FailIfTargetDies, which defaults
 * to true on the instance, in the staging object and in ResetValues. A node without
 * failIfTargetDies therefore reads as true while sData still holds its default. Serialize writes
 * the flag every time.
 */
using System.Xml;
using System.Xml.Serialization;

namespace SharedDataLib.Mission
{
	[System.Serializable]
	public sealed class ObjectiveIdentifyData : ObjectiveTargetData
	{
		/// <summary>
		/// A constant expression that folds to 900, the square of 30.
		/// </summary>
		public const float MaximumRangeSqr = 30f * 30f;
		public bool FailIfTargetDies = true;

		class Deserialized
		{
			internal bool FailIfTargetDies = true;
		}

		static readonly Deserialized sData = new Deserialized();

		ObjectiveIdentifyData(XmlReader _node) : base(_node, null)
		{
			MissionDataSerializer.Deserialize(
				_node,
				sData,
				(name, content) =>
				{
					switch (name)
					{
						case "failIfTargetDies":
							sData.FailIfTargetDies = MissionDataSerializer.GetBool(content);
							break;
					}
				});

			FailIfTargetDies = sData.FailIfTargetDies;
		}

		public ObjectiveIdentifyData() : base()
		{
		}

		static MissionDataSerializer.SerializeHandler sSerializeHandler;
		static MissionDataSerializer.DeserializeHandler sDeserializeHandler;
		static MissionDataSerializer.HandleElement sElementHandler;

		public static void InitializeFactory()
		{
			MissionLoader.RegisterGenereator(
				"Identify",
				(_node) =>
				{
					return new ObjectiveIdentifyData(_node);
				});
		}

		protected override string NodeName
		{
			get
			{
				return "Identify";
			}
		}

		protected override void Serialize(XmlWriter _writer)
		{
			base.Serialize(_writer);
			MissionDataSerializer.SerializeAttribute(_writer, "failIfTargetDies", FailIfTargetDies);
		}

		static void ResetValues(MissionDataSerializer serializer, XmlWriter writer)
		{
			sData.FailIfTargetDies = true;
		}

		static void OnElement(string name, XmlReader content)
		{
		}
	}
}
