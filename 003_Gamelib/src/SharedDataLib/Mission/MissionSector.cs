/*
 * One sector outline, held as a list of 2D vertices. It is read from and written to a Sector
 * element whose Vertex children each hold an X and a Y element.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using SharedDataLib.Math;
namespace SharedDataLib.Mission
{
	public class MissionSector
	{
		public readonly List<Point2D> Vertices = new List<Point2D>();

		private int m_Index;

		public int Index
		{
			set
			{
				this.m_Index = value;
			}
		}

		public MissionSector()
		{
		}

		internal MissionSector(XmlReader _node)
		{
			// Taken before ReadStartElement, which moves past a self-closed <Sector/>; such a
			// sector has no end tag to read and no vertices.
			bool isEmpty = _node.IsEmptyElement;
			_node.ReadStartElement("Sector");
			if (isEmpty)
			{
				return;
			}
			while (_node.IsStartElement("Vertex"))
			{
				_node.ReadStartElement();
				// These reads check names, so a Vertex whose children are not X then Y, in that
				// order, throws XmlException.
				float x = _node.ReadElementContentAsFloat("X", "");
				float y = _node.ReadElementContentAsFloat("Y", "");
				this.Vertices.Add(new Point2D(x, y));
				_node.ReadEndElement();
			}
			_node.ReadEndElement();
		}

		internal void Serialize(XmlWriter _writer)
		{
			_writer.WriteStartElement("Sector");
			foreach (Point2D current in this.Vertices)
			{
				_writer.WriteStartElement("Vertex");
				_writer.WriteElementString("X", XmlConvert.ToString(current.x));
				_writer.WriteElementString("Y", XmlConvert.ToString(current.y));
				_writer.WriteEndElement();
			}
			_writer.WriteEndElement();
		}
	}
}
