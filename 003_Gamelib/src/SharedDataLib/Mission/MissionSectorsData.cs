/*
 * A mission node that holds a list of sectors inside a Sectors child element. The handler reads
 * each Sector through MissionSector's own reader into a static staging list. The constructor body
 * takes that list over before replacing the staging. Serialize writes the base attributes and then
 * the Sectors element.
 */
using System;
using System.Collections.Generic;
using System.Xml;
namespace SharedDataLib.Mission
{
	[Serializable]
	public sealed class MissionSectorsData : MissionBaseData
	{
		/// <summary>
		/// Null after the public constructor; it must be set before Serialize, which iterates it.
		/// </summary>
		public List<MissionSector> Sectors;

		private static MissionSectorsData.Deserialized sData = new MissionSectorsData.Deserialized();

		private class Deserialized
		{
			internal List<MissionSector> Sectors = new List<MissionSector>();
		}

		public MissionSectorsData()
		{
		}

		private MissionSectorsData(XmlReader _node) : base(_node, delegate(string name, XmlReader content)
		{
			if (name == "Sectors")
			{
				// Needs a full <Sectors></Sectors> pair, which Serialize's WriteFullEndElement
				// writes even when there are no sectors; a self-closed <Sectors/> leaves no end
				// tag for ReadEndElement.
				content.ReadStartElement();
				while (content.IsStartElement())
				{
					if (string.Equals(content.Name, "Sector"))
					{
						MissionSector item = new MissionSector(content);
						if (MissionSectorsData.sData.Sectors != null)
						{
							MissionSectorsData.sData.Sectors.Add(item);
						}
					}
				}
				content.ReadEndElement();
			}
		})
		{
			this.Sectors = MissionSectorsData.sData.Sectors;
			MissionSectorsData.sData = new MissionSectorsData.Deserialized();
		}

		protected override string NodeName
		{
			get
			{
				return typeof(MissionSectorsData).Name;
			}
		}

		public static void InitializeFactory()
		{
			MissionSectorsData.s_DeserializationFactory.Add(typeof(MissionSectorsData).Name, (XmlReader _reader) => new MissionSectorsData(_reader));
			MissionSectorsData.s_SerializationFactory.Add(typeof(MissionSectorsData).Name, delegate(MissionDataSerializer obj, XmlWriter writer)
			{
				(obj as MissionSectorsData).Serialize(writer);
			});
		}

		protected override void Serialize(XmlWriter _writer)
		{
			base.Serialize(_writer);
			_writer.WriteStartElement("Sectors");
			foreach (MissionSector current in this.Sectors)
			{
				current.Serialize(_writer);
			}
			_writer.WriteFullEndElement();
		}
	}
}
