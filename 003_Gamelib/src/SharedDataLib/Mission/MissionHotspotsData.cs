/*
 * A mission node that holds three lists of hotspots: benches, haystacks and roof gardens. Each
 * list is a child element of the node, with one Hotspot element per entry. The reading handler
 * fills the lists of a static staging object while the base constructor reads the node; the
 * constructor body then takes those list objects and replaces the staging. Writing puts the base
 * attributes first and the three list elements after them, since attributes cannot follow child
 * content.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using SharedDataLib.Math;
namespace SharedDataLib.Mission
{
	[Serializable]
	public sealed class MissionHotspotsData : MissionBaseData
	{
		/// <summary>
		/// Null on an instance made with the public constructor. All three lists must be set before
		/// Serialize, which walks each of them.
		/// </summary>
		public List<MissionHotspotsData.Hotspot> Benches;

		public List<MissionHotspotsData.Hotspot> Haystacks;

		public List<MissionHotspotsData.Hotspot> RoofGardens;

		private static MissionHotspotsData.Deserialized sData = new MissionHotspotsData.Deserialized();

		private class Deserialized
		{
			internal List<MissionHotspotsData.Hotspot> Benches = new List<MissionHotspotsData.Hotspot>();

			internal List<MissionHotspotsData.Hotspot> Haystacks = new List<MissionHotspotsData.Hotspot>();

			internal List<MissionHotspotsData.Hotspot> RoofGardens = new List<MissionHotspotsData.Hotspot>();
		}

		public class Hotspot : IHotspot
		{
			public bool Active;

			public int UniqueId;

			private Point3D m_Position;

			/// <summary>
			/// Returns a copy of the struct, so the constructors write to m_Position directly;
			/// assigning to Position.x would not compile.
			/// </summary>
			public Point3D Position
			{
				get
				{
					return this.m_Position;
				}
				private set
				{
					this.m_Position = value;
				}
			}

			internal Hotspot(XmlReader _reader)
			{
				// Children are read by position, not by name, so they must come as UniqueId,
				// Active, x, y and z, the order Serialize writes them.
				_reader.ReadStartElement();
				this.UniqueId = _reader.ReadElementContentAsInt();
				this.Active = _reader.ReadElementContentAsBoolean();
				this.m_Position.x = _reader.ReadElementContentAsFloat();
				this.m_Position.y = _reader.ReadElementContentAsFloat();
				this.m_Position.z = _reader.ReadElementContentAsFloat();
				_reader.ReadEndElement();
			}

			public Hotspot(int _id, bool _active, Point3D _posArr)
			{
				this.UniqueId = _id;
				this.Active = _active;
				this.m_Position.x = _posArr.x;
				this.m_Position.y = _posArr.y;
				this.m_Position.z = _posArr.z;
			}

			internal void Serialize(XmlWriter _writer)
			{
				_writer.WriteStartElement("Hotspot");
				_writer.WriteElementString("UniqueId", XmlConvert.ToString(this.UniqueId));
				_writer.WriteElementString("Active", XmlConvert.ToString(this.Active));
				_writer.WriteElementString("xPos", XmlConvert.ToString(this.m_Position.x));
				_writer.WriteElementString("yPos", XmlConvert.ToString(this.m_Position.y));
				_writer.WriteElementString("zPos", XmlConvert.ToString(this.m_Position.z));
				_writer.WriteEndElement();
			}
		}

		private MissionHotspotsData(XmlReader _node) : base(_node, delegate(string name, XmlReader content)
		{
			if (name != null)
			{
				if (!(name == "Benches"))
				{
					if (!(name == "Haystacks"))
					{
						if (name == "RoofGardens")
						{
							MissionHotspotsData.FillHotspotList(content, MissionHotspotsData.sData.RoofGardens);
						}
					}
					else
					{
						MissionHotspotsData.FillHotspotList(content, MissionHotspotsData.sData.Haystacks);
					}
				}
				else
				{
					MissionHotspotsData.FillHotspotList(content, MissionHotspotsData.sData.Benches);
				}
			}
		})
		{
			// The instance takes these list objects and the staging gets new ones, so no two nodes
			// share a list; a node without, for example, Haystacks gets an empty list.
			this.Benches = MissionHotspotsData.sData.Benches;
			this.Haystacks = MissionHotspotsData.sData.Haystacks;
			this.RoofGardens = MissionHotspotsData.sData.RoofGardens;
			MissionHotspotsData.sData = new MissionHotspotsData.Deserialized();
		}

		public MissionHotspotsData()
		{
		}

		public static void InitializeFactory()
		{
			MissionHotspotsData.s_DeserializationFactory.Add(typeof(MissionHotspotsData).Name, delegate(XmlReader _reader)
			{
				return new MissionHotspotsData(_reader);
			});
			MissionHotspotsData.s_SerializationFactory.Add(typeof(MissionHotspotsData).Name, delegate(MissionDataSerializer obj, XmlWriter writer)
			{
				(obj as MissionHotspotsData).Serialize(writer);
			});
		}

		protected override string NodeName
		{
			get
			{
				return typeof(MissionHotspotsData).Name;
			}
		}

		private static void FillHotspotList(XmlReader content, List<MissionHotspotsData.Hotspot> targetList)
		{
			// Consumes the list element's start tag. A self-closed list element such as <Benches/>
			// leaves no end tag for the ReadEndElement below, which is why Serialize writes full
			// end tags.
			content.ReadStartElement();
			// IsStartElement skips whitespace before it checks, and each Hotspot constructor call
			// moves past one whole entry.
			while (content.IsStartElement())
			{
				if (string.Equals(content.Name, "Hotspot"))
				{
					MissionHotspotsData.Hotspot hotspot = new MissionHotspotsData.Hotspot(content);
					if (targetList != null)
					{
						targetList.Add(hotspot);
					}
				}
			}
			content.ReadEndElement();
		}

		protected override void Serialize(XmlWriter _writer)
		{
			base.Serialize(_writer);
			_writer.WriteStartElement("Benches");
			foreach (MissionHotspotsData.Hotspot current in this.Benches)
			{
				current.Serialize(_writer);
			}
			// WriteFullEndElement keeps an empty list as <Benches></Benches>, the form
			// FillHotspotList can read.
			_writer.WriteFullEndElement();
			_writer.WriteStartElement("Haystacks");
			foreach (MissionHotspotsData.Hotspot current2 in this.Haystacks)
			{
				current2.Serialize(_writer);
			}
			_writer.WriteFullEndElement();
			_writer.WriteStartElement("RoofGardens");
			foreach (MissionHotspotsData.Hotspot current3 in this.RoofGardens)
			{
				current3.Serialize(_writer);
			}
			_writer.WriteFullEndElement();
		}
	}
}
