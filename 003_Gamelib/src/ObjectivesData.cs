/*
 * Reads and writes four range objective nodes of mission XML, each a sealed class over a range
 * objective base. The XML constructor of each class hands a static element handler to its base
 * constructor, and all the reading runs inside that call. The handler cannot reach the new
 * instance at that point, so it stores what it finds in a static staging field. The constructor
 * body then copies that value into the instance and resets the staging. InitializeFactory
 * registers a reader and a writer under the class name, and Serialize writes the base values
 * before this class's own attributes.
 */
using System;
using System.Xml;
using SharedDataLib;
using SharedDataLib.Mission;

[Serializable]
public sealed class ObjectiveGetInRangeMobileData : ObjectiveGetInRangeData
{
	/// <summary>
	/// Set from a "Range" attribute or child element and written back as a "Range" attribute; it is
	/// 0 when the XML has neither.
	/// </summary>
	public float Range;

	/// <summary>
	/// Staging for values met while the base constructor reads the node; it is static because the
	/// handler given to the base constructor cannot reach this instance. Only one node of this type
	/// can be in the middle of a read at a time, since every read goes through this one object.
	/// </summary>
	private static ObjectiveGetInRangeMobileData.Deserialized sData = new ObjectiveGetInRangeMobileData.Deserialized();

	private class Deserialized
	{
		internal float Range;
	}

	public ObjectiveGetInRangeMobileData()
	{
	}

	private ObjectiveGetInRangeMobileData(XmlReader _node) : base(_node, ObjectiveGetInRangeMobileData.OnReadMobileElement)
	{
		this.Range = ObjectiveGetInRangeMobileData.sData.Range;
		// Replaced rather than cleared, so the next node read starts from zero values and shares
		// nothing with this instance.
		ObjectiveGetInRangeMobileData.sData = new ObjectiveGetInRangeMobileData.Deserialized();
	}

	protected override string NodeName
	{
		get
		{
			return typeof(ObjectiveGetInRangeMobileData).Name;
		}
	}

	/// <summary>
	/// Called once from Globals.Init, because Dictionary.Add throws when a name is registered
	/// twice. The writer does nothing for an object of any other type.
	/// </summary>
	public static void InitializeFactory()
	{
		ObjectiveGetInRangeMobileData.s_DeserializationFactory.Add(typeof(ObjectiveGetInRangeMobileData).Name, delegate(XmlReader _reader)
		{
			return new ObjectiveGetInRangeMobileData(_reader);
		});
		ObjectiveGetInRangeMobileData.s_SerializationFactory.Add(typeof(ObjectiveGetInRangeMobileData).Name, delegate(MissionDataSerializer _obj, XmlWriter _writer)
		{
			ObjectiveGetInRangeMobileData objectiveGetInRangeMobileData = _obj as ObjectiveGetInRangeMobileData;
			if (objectiveGetInRangeMobileData != null)
			{
				objectiveGetInRangeMobileData.Serialize(_writer);
			}
		});
	}

	protected override void Serialize(XmlWriter _writer)
	{
		base.Serialize(_writer);
		base.Serialize(_writer, "Range", this.Range);
	}

	/// <summary>
	/// Gets each attribute or child element name that the base reading hands down. It takes only
	/// "Range", from the attribute value or the element text, and ignores every other name.
	/// </summary>
	private static void OnReadMobileElement(string name, XmlReader content)
	{
		if (name != null)
		{
			if (!(name == "Range"))
			{
				return;
			}
			ObjectiveGetInRangeMobileData.sData.Range = MissionDataSerializer.ReadFloat(content);
		}
	}
}
[Serializable]
public sealed class ObjectiveGetInRangeStaticData : ObjectiveGetInRangeData
{
	/// <summary>
	/// Reset to null after each read, so a node without TypeGuid gets null and not the previous
	/// node's value.
	/// </summary>
	private static string sTypeGuid;

	private string m_TypeGuid;

	/// <summary>
	/// There is no getter; the value leaves the object only through Serialize, which leaves the
	/// attribute out while it is null.
	/// </summary>
	public string TypeGuid
	{
		set
		{
			this.m_TypeGuid = value;
		}
	}

	public ObjectiveGetInRangeStaticData()
	{
	}

	private ObjectiveGetInRangeStaticData(XmlReader _node) : base(_node, ObjectiveGetInRangeStaticData.OnReadStaticElement)
	{
		this.m_TypeGuid = ObjectiveGetInRangeStaticData.sTypeGuid;
		ObjectiveGetInRangeStaticData.sTypeGuid = null;
	}

	protected override string NodeName
	{
		get
		{
			return typeof(ObjectiveGetInRangeStaticData).Name;
		}
	}

	public static void InitializeFactory()
	{
		ObjectiveGetInRangeStaticData.s_DeserializationFactory.Add(typeof(ObjectiveGetInRangeStaticData).Name, delegate(XmlReader _reader)
		{
			return new ObjectiveGetInRangeStaticData(_reader);
		});
		ObjectiveGetInRangeStaticData.s_SerializationFactory.Add(typeof(ObjectiveGetInRangeStaticData).Name, delegate(MissionDataSerializer _obj, XmlWriter _writer)
		{
			ObjectiveGetInRangeStaticData objectiveGetInRangeStaticData = _obj as ObjectiveGetInRangeStaticData;
			if (objectiveGetInRangeStaticData != null)
			{
				objectiveGetInRangeStaticData.Serialize(_writer);
			}
		});
	}

	protected override void Serialize(XmlWriter _writer)
	{
		base.Serialize(_writer);
		base.Serialize(_writer, "TypeGuid", this.m_TypeGuid);
	}

	/// <summary>
	/// Takes "TypeGuid" from an attribute value or element text; other names are ignored.
	/// </summary>
	private static void OnReadStaticElement(string name, XmlReader content)
	{
		if (name != null)
		{
			if (!(name == "TypeGuid"))
			{
				return;
			}
			ObjectiveGetInRangeStaticData.sTypeGuid = MissionDataSerializer.ReadString(content);
		}
	}
}
[Serializable]
public sealed class ObjectiveStayInRangeMobileData : ObjectiveStayInRangeData
{
	/// <summary>
	/// Written and read under the name "ToTargetId". Names are matched case-sensitively, so an XML
	/// name "ToTargetID" would be ignored.
	/// </summary>
	public long ToTargetID;

	public float Range;

	private static ObjectiveStayInRangeMobileData.Deserialized sData = new ObjectiveStayInRangeMobileData.Deserialized();

	private class Deserialized
	{
		internal long ToTargetID;

		internal float Range;
	}

	public ObjectiveStayInRangeMobileData()
	{
	}

	private ObjectiveStayInRangeMobileData(XmlReader _node) : base(_node, ObjectiveStayInRangeMobileData.OnReadMobileElement)
	{
		this.ToTargetID = ObjectiveStayInRangeMobileData.sData.ToTargetID;
		this.Range = ObjectiveStayInRangeMobileData.sData.Range;
		ObjectiveStayInRangeMobileData.sData = new ObjectiveStayInRangeMobileData.Deserialized();
	}

	protected override string NodeName
	{
		get
		{
			return typeof(ObjectiveStayInRangeMobileData).Name;
		}
	}

	public static void InitializeFactory()
	{
		ObjectiveStayInRangeMobileData.s_DeserializationFactory.Add(typeof(ObjectiveStayInRangeMobileData).Name, delegate(XmlReader _reader)
		{
			return new ObjectiveStayInRangeMobileData(_reader);
		});
		ObjectiveStayInRangeMobileData.s_SerializationFactory.Add(typeof(ObjectiveStayInRangeMobileData).Name, delegate(MissionDataSerializer _obj, XmlWriter _writer)
		{
			ObjectiveStayInRangeMobileData objectiveStayInRangeMobileData = _obj as ObjectiveStayInRangeMobileData;
			if (objectiveStayInRangeMobileData != null)
			{
				objectiveStayInRangeMobileData.Serialize(_writer);
			}
		});
	}

	protected override void Serialize(XmlWriter _writer)
	{
		base.Serialize(_writer);
		base.Serialize(_writer, "Range", this.Range);
		base.Serialize(_writer, "ToTargetId", this.ToTargetID);
	}

	/// <summary>
	/// Range goes through ReadFloat, which uses XmlConvert and so expects invariant text such as
	/// "12.5" under any culture; ToTargetId goes through ReadLong.
	/// </summary>
	private static void OnReadMobileElement(string name, XmlReader content)
	{
		if (name != null)
		{
			if (!(name == "Range"))
			{
				if (!(name == "ToTargetId"))
				{
					return;
				}
				ObjectiveStayInRangeMobileData.sData.ToTargetID = MissionDataSerializer.ReadLong(content);
			}
			else
			{
				ObjectiveStayInRangeMobileData.sData.Range = MissionDataSerializer.ReadFloat(content);
			}
		}
	}
}
[Serializable]
public sealed class ObjectiveStayInRangeStaticData : ObjectiveStayInRangeData
{
	public ObjectiveStayInRangeStaticData()
	{
	}

	/// <summary>
	/// Passes no handler, so this class keeps only what its base reads.
	/// </summary>
	private ObjectiveStayInRangeStaticData(XmlReader _node) : base(_node, null)
	{
	}

	protected override string NodeName
	{
		get
		{
			return typeof(ObjectiveStayInRangeStaticData).Name;
		}
	}

	public static void InitializeFactory()
	{
		ObjectiveStayInRangeStaticData.s_DeserializationFactory.Add(typeof(ObjectiveStayInRangeStaticData).Name, delegate(XmlReader _reader)
		{
			return new ObjectiveStayInRangeStaticData(_reader);
		});
		ObjectiveStayInRangeStaticData.s_SerializationFactory.Add(typeof(ObjectiveStayInRangeStaticData).Name, delegate(MissionDataSerializer _obj, XmlWriter _writer)
		{
			ObjectiveStayInRangeStaticData objectiveStayInRangeStaticData = _obj as ObjectiveStayInRangeStaticData;
			if (objectiveStayInRangeStaticData != null)
			{
				objectiveStayInRangeStaticData.Serialize(_writer);
			}
		});
	}

	protected override void Serialize(XmlWriter _writer)
	{
		base.Serialize(_writer);
	}
}
