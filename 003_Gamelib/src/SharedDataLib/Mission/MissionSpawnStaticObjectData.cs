/*
 * Reads and writes a spawn entry for a static object, adding a type GUID and a scale to what
 * MissionSpawnEntityData handles. MissionLoader builds instances from "SpawnStaticObject" nodes
 * through the generator that InitializeFactory registers. Unlike the sibling classes, reading
 * stages values in the static fields sTypeGuid and sScale rather than in a Deserialized object.
 * The reading constructor therefore resets them first and copies them out last, and these statics
 * are shared by every load of this class.
 */
using AcierProtocol;
using System;
using System.Xml;
using System.Xml.Serialization;
using SharedDataLib.Math;

namespace SharedDataLib.Mission
{
	[Serializable]
	public sealed class MissionSpawnStaticObjectData : MissionSpawnEntityData
	{
		public string TypeGuid;

		/// <summary>
		/// Staging slots that OnElement fills during a read; they belong to the class, not to any
		/// instance.
		/// </summary>
		static string sTypeGuid;
		static Point3D sScale;

		Point3D m_scale;

		MissionSpawnStaticObjectData(XmlReader _node) : base(_node)
		{
			// Resets the staging slots so that a node without typeGUID yields null and one without
			// scale yields (1, 1, 1), rather than values left from the previous node.
			ResetValues(null, null);
			// No staging object is passed here; OnElement writes straight into the static slots.
			MissionDataSerializer.Deserialize(_node, null, sElementHandler);
			TypeGuid = sTypeGuid;
			m_scale = sScale;
		}

		public MissionSpawnStaticObjectData() : base()
		{
		}

		public static void InitializeFactory()
		{
			MissionLoader.RegisterGenereator(
				"SpawnStaticObject",
				(_node) =>
				{
					return new MissionSpawnStaticObjectData(_node);
				});
		}

		protected override string NodeName
		{
			get
			{
				return "SpawnStaticObject";
			}
		}

		protected override void Serialize(XmlWriter _writer)
		{
			base.Serialize(_writer);
			MissionDataSerializer.SerializeAttribute(_writer, "typeGUID", TypeGuid);
			MissionDataSerializer.SerializeTripleAttribute(
				_writer,
				"scale",
				m_scale.XFloat,
				m_scale.YFloat,
				m_scale.ZFloat);
		}

		/// <summary>
		/// The setter copies X, Y and Z one at a time into m_scale instead of replacing the field.
		/// </summary>
		public Point3D Scale
		{
			get
			{
				return m_scale;
			}
			set
			{
				m_scale.X = value.X;
				m_scale.Y = value.Y;
				m_scale.Z = value.Z;
			}
		}

		static MissionDataSerializer.SerializeHandler sSerializeHandler;
		static MissionDataSerializer.DeserializeHandler sDeserializeHandler;
		static MissionDataSerializer.HandleElement sElementHandler;

		static void ResetValues(MissionDataSerializer serializer, XmlWriter writer)
		{
			sTypeGuid = null;
			sScale.X = 1f;
			sScale.Y = 1f;
			sScale.Z = 1f;
		}

		/// <summary>
		/// Names other than typeGUID and scale fall through the switch and are ignored.
		/// </summary>
		static void OnElement(string name, XmlReader content)
		{
			switch (name)
			{
				case "typeGUID":
					sTypeGuid = MissionDataSerializer.GetString(content);
					break;
				case "scale":
					sScale = MissionDataSerializer.GetPoint3D(content);
					break;
			}
		}

		/// <summary>
		/// C# runs this static constructor before the first instance is created, so sElementHandler
		/// is already set when the reading constructor passes it on.
		/// </summary>
		static MissionSpawnStaticObjectData()
		{
			sSerializeHandler = new MissionDataSerializer.SerializeHandler(ResetValues);
			sDeserializeHandler = new MissionDataSerializer.DeserializeHandler(MissionDataSerializer.ClearValues);
			sElementHandler = new MissionDataSerializer.HandleElement(OnElement);
		}
	}
}
