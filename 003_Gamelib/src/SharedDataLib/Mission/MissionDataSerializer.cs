/*
 * Turns mission XML into node objects and back. Each node type registers, under its class name, a
 * reader (a constructor taking the XmlReader) and a writer, and Create looks up the reader by
 * element name. Reading goes through the protected constructor, which gives every attribute and
 * then every child element of the node to one handler, so a value may be stored either way. The
 * Read helpers parse with XmlConvert, which is culture-invariant, and the writing helpers put each
 * value in an attribute.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Xml;
namespace SharedDataLib.Mission
{
	public abstract partial class MissionDataSerializer
	{
		protected delegate MissionDataSerializer DeserializeHandler(XmlReader _reader);

		protected delegate void SerializeHandler(MissionDataSerializer _obj, XmlWriter _writer);

		/// <summary>
		/// Gets the attribute or element name, with the reader on that attribute or on that child
		/// element's start tag.
		/// </summary>
		protected delegate void HandleElement(string _name, XmlReader _content);

		/// <summary>
		/// Subclasses write Subclass.s_DeserializationFactory, but that names this one static
		/// dictionary; its keys are class names.
		/// </summary>
		protected static Dictionary<string, MissionDataSerializer.DeserializeHandler> s_DeserializationFactory;

		protected static Dictionary<string, MissionDataSerializer.SerializeHandler> s_SerializationFactory;

		protected abstract string NodeName
		{
			get;
		}

		static MissionDataSerializer()
		{
			MissionDataSerializer.s_DeserializationFactory = new Dictionary<string, MissionDataSerializer.DeserializeHandler>();
			MissionDataSerializer.s_SerializationFactory = new Dictionary<string, MissionDataSerializer.SerializeHandler>();
		}

		protected MissionDataSerializer()
		{
		}

		/// <summary>
		/// Reads the node the reader is on: each attribute, then each child element, goes to _readHandler.
		/// A node with child elements is read to its end element; an empty node stays where it is, so that
		/// the levels below can read its attributes again with Deserialize.
		/// </summary>
		protected MissionDataSerializer(XmlReader _input, MissionDataSerializer.HandleElement _readHandler)
		{
			// Attributes come first, and this call also leaves the reader back on the element.
			MissionDataSerializer.Deserialize(_input, null, _readHandler);
			if (_input.IsEmptyElement)
			{
				return;
			}
			// Steps off the start tag. MoveToContent then skips whitespace and comments, and the
			// loop stops at the first node that is not an element, normally the end tag.
			_input.Read();
			while (_input.MoveToContent() == XmlNodeType.Element)
			{
				// ReadSubtree limits the handler to this child, so a handler that reads too little
				// or too much cannot move the outer reader. Disposing the subtree reader leaves
				// the outer reader on the child's last node, and the Read below steps past it.
				using (XmlReader content = _input.ReadSubtree())
				{
					// A new subtree reader starts before the element; this Read puts it on the
					// start tag, so Name gives the child's name.
					content.Read();
					if (_readHandler != null)
					{
						_readHandler(content.Name, content);
					}
				}
				_input.Read();
			}
		}

		/// <summary>
		/// Reads the node the reader is on with the generator registered for its name (null when none is)
		/// and moves the reader past the node.
		/// </summary>
		public static MissionDataSerializer Create(XmlReader _reader)
		{
			MissionDataSerializer.DeserializeHandler generator;
			MissionDataSerializer result = null;
			// The element name is matched case-sensitively against class names, and before
			// Globals.Init has run nothing is registered.
			if (MissionDataSerializer.s_DeserializationFactory.TryGetValue(_reader.Name, out generator))
			{
				result = generator(_reader);
			}
			// Moves past the node whether or not a reader ran. After a full read the reader is on
			// the end tag, for an empty node it is still on the element, and for an unknown name
			// the whole subtree is skipped.
			_reader.Skip();
			return result;
		}

		internal static void AddGenerator(string _nodeName, Func<XmlReader, MissionDataSerializer> _generator)
		{
			// The indexer replaces an existing entry, unlike the Add calls in InitializeFactory,
			// which throw on a repeated name.
			MissionDataSerializer.s_DeserializationFactory[_nodeName] = new MissionDataSerializer.DeserializeHandler(_generator);
		}

		/// <summary>
		/// Sets _data back to the values a new instance has, then gives each attribute of the node to _handler.
		/// </summary>
		protected static void Deserialize(XmlReader _node, object _data, MissionDataSerializer.HandleElement _handler)
		{
			if (_data != null)
			{
				// Passing true allows a private parameterless constructor, but the type must have
				// one. Every instance field, private ones included, is then copied from the new
				// instance.
				object fresh = Activator.CreateInstance(_data.GetType(), true);
				foreach (FieldInfo field in _data.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
				{
					field.SetValue(_data, field.GetValue(fresh));
				}
			}
			// Attributes are read by index; the handler gets this reader on the attribute, where
			// ReadString returns the attribute's value.
			for (int i = 0; i < _node.AttributeCount; i++)
			{
				_node.MoveToAttribute(i);
				if (_handler != null)
				{
					_handler(_node.Name, _node);
				}
			}
			_node.MoveToElement();
		}

		protected static MissionDataSerializer ClearValues(XmlReader _reader)
		{
			return null;
		}

		/// <summary>
		/// The value of the attribute the reader is on, or the text of the element it is on.
		/// </summary>
		public static string ReadString(XmlReader _content)
		{
			// Attribute values come back unchanged. For an element, its text is read and the
			// reader moves past the end tag; an element with child elements makes
			// ReadElementContentAsString throw.
			return (_content.NodeType == XmlNodeType.Attribute) ? _content.Value : _content.ReadElementContentAsString();
		}

		public static bool ReadBool(XmlReader _content)
		{
			// XmlConvert accepts "true", "false", "1" and "0"; "True" or "yes" throws
			// FormatException.
			return XmlConvert.ToBoolean(MissionDataSerializer.ReadString(_content));
		}

		public static int ReadInt(XmlReader _content)
		{
			return XmlConvert.ToInt32(MissionDataSerializer.ReadString(_content));
		}

		public static long ReadLong(XmlReader _content)
		{
			return XmlConvert.ToInt64(MissionDataSerializer.ReadString(_content));
		}

		public static float ReadFloat(XmlReader _content)
		{
			// Invariant text: "2.5" reads as 2.5 under any culture, "2,5" throws, and "INF",
			// "-INF" and "NaN" are accepted.
			return XmlConvert.ToSingle(MissionDataSerializer.ReadString(_content));
		}

		/// <summary>
		/// Enums travel as their numbers, and callers cast the result without a range check.
		/// </summary>
		public static int ReadEnum(XmlReader _content)
		{
			return MissionDataSerializer.ReadInt(_content);
		}

		public static string GetString(XmlReader _content)
		{
			return MissionDataSerializer.ReadString(_content);
		}

		public static bool GetBool(XmlReader _content)
		{
			return MissionDataSerializer.ReadBool(_content);
		}

		public static int GetInt(XmlReader _content)
		{
			return MissionDataSerializer.ReadInt(_content);
		}

		public static long GetLong(XmlReader _content)
		{
			return MissionDataSerializer.ReadLong(_content);
		}

		public static float GetFloat(XmlReader _content)
		{
			return MissionDataSerializer.ReadFloat(_content);
		}

		/// <summary>
		/// A comma separated list: "1,2,3".
		/// </summary>
		public static long[] GetLongArray(XmlReader _content)
		{
			return Array.ConvertAll(MissionDataSerializer.Split(_content), XmlConvert.ToInt64);
		}

		public static int[] GetIntArray(XmlReader _content)
		{
			return Array.ConvertAll(MissionDataSerializer.Split(_content), XmlConvert.ToInt32);
		}

		public static SharedDataLib.Math.Point3D GetPoint3D(XmlReader _content)
		{
			// Needs at least three numbers: "1,2" throws IndexOutOfRangeException, and a fourth
			// number is ignored. SerializeTripleAttribute writes the matching "x,y,z" form.
			float[] values = Array.ConvertAll(MissionDataSerializer.Split(_content), XmlConvert.ToSingle);
			return new SharedDataLib.Math.Point3D(values[0], values[1], values[2]);
		}

		private static string[] Split(XmlReader _content)
		{
			// Also breaks on spaces and drops empty pieces, so "1, 2,,3" gives 1, 2 and 3, and an
			// empty value gives an empty array.
			return MissionDataSerializer.ReadString(_content).Split(new char[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries);
		}

		public static void SerializeAttribute(XmlWriter _writer, string _name, string _value)
		{
			// A null string writes no attribute, so on reading that value stays at its default.
			if (_value != null)
			{
				_writer.WriteAttributeString(_name, _value);
			}
		}

		public static void SerializeAttribute(XmlWriter _writer, string _name, bool _value)
		{
			_writer.WriteAttributeString(_name, XmlConvert.ToString(_value));
		}

		public static void SerializeAttribute(XmlWriter _writer, string _name, int _value)
		{
			_writer.WriteAttributeString(_name, XmlConvert.ToString(_value));
		}

		public static void SerializeAttribute(XmlWriter _writer, string _name, long _value)
		{
			_writer.WriteAttributeString(_name, XmlConvert.ToString(_value));
		}

		public static void SerializeAttribute(XmlWriter _writer, string _name, float _value)
		{
			_writer.WriteAttributeString(_name, XmlConvert.ToString(_value));
		}

		public static void SerializeAttribute(XmlWriter _writer, string _name, Enum _value)
		{
			_writer.WriteAttributeString(_name, _value.ToString());
		}

		public static void SerializeValue(XmlWriter _writer, string _name, string _value)
		{
			MissionDataSerializer.SerializeAttribute(_writer, _name, _value);
		}

		public static void SerializeTripleAttribute(XmlWriter _writer, string _name, float _x, float _y, float _z)
		{
			_writer.WriteAttributeString(_name, XmlConvert.ToString(_x) + "," + XmlConvert.ToString(_y) + "," + XmlConvert.ToString(_z));
		}

		public static void SerializeLongArray(XmlWriter _writer, string _name, List<long> _values)
		{
			// The list 4, 5, 6 is written as "4,5,6", and an empty list writes an empty attribute.
			_writer.WriteAttributeString(_name, string.Join(",", _values.ConvertAll(XmlConvert.ToString)));
		}

		public static void SerializeIntArray(XmlWriter _writer, string _name, List<int> _values)
		{
			_writer.WriteAttributeString(_name, string.Join(",", _values.ConvertAll(XmlConvert.ToString)));
		}

		protected void Serialize(XmlWriter _writer, string _name, string _value)
		{
			MissionDataSerializer.SerializeAttribute(_writer, _name, _value);
		}

		protected void Serialize(XmlWriter _writer, string _name, DateTime _value)
		{
			// In Utc mode a local time is converted to UTC, and the text carries a Z suffix.
			_writer.WriteAttributeString(_name, XmlConvert.ToString(_value, XmlDateTimeSerializationMode.Utc));
		}

		protected void Serialize(XmlWriter _writer, string _name, bool _value)
		{
			MissionDataSerializer.SerializeAttribute(_writer, _name, _value);
		}

		protected void Serialize(XmlWriter _writer, string _name, int _value)
		{
			MissionDataSerializer.SerializeAttribute(_writer, _name, _value);
		}

		protected void Serialize(XmlWriter _writer, string _name, long _value)
		{
			MissionDataSerializer.SerializeAttribute(_writer, _name, _value);
		}

		protected void Serialize(XmlWriter _writer, string _name, float _value)
		{
			MissionDataSerializer.SerializeAttribute(_writer, _name, _value);
		}

		protected void Serialize(XmlWriter _writer, string _name, int? _value)
		{
			// A null value writes nothing; the calls made with new int?(...) always carry a value,
			// so those attributes are always written.
			if (_value.HasValue)
			{
				MissionDataSerializer.SerializeAttribute(_writer, _name, _value.Value);
			}
		}

		protected void Serialize(XmlWriter _writer, string _name, long? _value)
		{
			if (_value.HasValue)
			{
				MissionDataSerializer.SerializeAttribute(_writer, _name, _value.Value);
			}
		}
	}
}
