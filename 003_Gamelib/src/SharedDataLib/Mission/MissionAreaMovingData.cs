/*
 * An area node that adds a radius and a target id to the area base values. They are read through
 * the same static staging as the other node types and written as "Radius" and "Target" attributes
 * after the base ones.
 */
using System;
using System.Xml;
namespace SharedDataLib.Mission
{
	[Serializable]
	public sealed class MissionAreaMovingData : MissionAreaBaseData
	{
		/// <summary>
		/// Read through ReadFloat, so the text must be culture-invariant, such as "7.5".
		/// </summary>
		public float Radius;

		/// <summary>
		/// Read with ReadLong; it is 0 when the XML has no Target.
		/// </summary>
		public long Target;

		private static MissionAreaMovingData.Deserialized sData = new MissionAreaMovingData.Deserialized();

		private class Deserialized
		{
			internal float Radius;

			internal long Target;
		}

		private MissionAreaMovingData(XmlReader _node) : base(_node, delegate(string name, XmlReader content)
		{
			if (name != null)
			{
				if (!(name == "Radius"))
				{
					if (!(name == "Target"))
					{
						return;
					}
					MissionAreaMovingData.sData.Target = MissionDataSerializer.ReadLong(content);
				}
				else
				{
					MissionAreaMovingData.sData.Radius = MissionDataSerializer.ReadFloat(content);
				}
			}
		})
		{
			this.Radius = MissionAreaMovingData.sData.Radius;
			this.Target = MissionAreaMovingData.sData.Target;
			// A fresh staging object makes the next read start at 0 for both values instead of
			// keeping this node's values.
			MissionAreaMovingData.sData = new MissionAreaMovingData.Deserialized();
		}

		public MissionAreaMovingData()
		{
		}

		public static void InitializeFactory()
		{
			MissionAreaMovingData.s_DeserializationFactory.Add(typeof(MissionAreaMovingData).Name, delegate(XmlReader _reader)
			{
				return new MissionAreaMovingData(_reader);
			});
			MissionAreaMovingData.s_SerializationFactory.Add(typeof(MissionAreaMovingData).Name, delegate(MissionDataSerializer obj, XmlWriter writer)
			{
				(obj as MissionAreaMovingData).Serialize(writer);
			});
		}

		protected override string NodeName
		{
			get
			{
				return typeof(MissionAreaMovingData).Name;
			}
		}

		protected override void Serialize(XmlWriter _writer)
		{
			base.Serialize(_writer);
			base.Serialize(_writer, "Radius", this.Radius);
			base.Serialize(_writer, "Target", this.Target);
		}
	}
}
