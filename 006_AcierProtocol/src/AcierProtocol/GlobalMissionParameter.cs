/*
 * Protobuf-net message describing one mission parameter: an enum name at tag 1, a ParameterType at
 * tag 2, and twelve repeated lists at tags 4 to 15, one per value type. Each list holds
 * per-difficulty entries of its own configuration type. The class stores all lists side by side
 * and does not tie type to any list, so a message may fill one, several or none. No property uses
 * tag 3.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace AcierProtocol
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="GlobalMissionParameter")]
	public partial class GlobalMissionParameter : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Both initializers equal their DefaultValue attributes; DoctorLimit and
		/// Integer_ParameterType are not written, and a reader gets them back from these
		/// initializers.
		/// </summary>
		private EGlobalMissionParameter _name = EGlobalMissionParameter.DoctorLimit;
		private ParameterType _type = ParameterType.Integer_ParameterType;
		/// <summary>
		/// The lists are created up front and are readonly, so they are never null; protobuf-net
		/// fills them with Add during deserialization instead of assigning a new list.
		/// </summary>
		private readonly List<DifficultyConfigurationInteger> _difficultyValuesInteger = new List<DifficultyConfigurationInteger>();
		private readonly List<DifficultyConfigurationFloat> _difficultyValuesFloat = new List<DifficultyConfigurationFloat>();
		private readonly List<DifficultyConfigurationDouble> _difficultyValuesDouble = new List<DifficultyConfigurationDouble>();
		private readonly List<DifficultyConfigurationString> _difficultyValuesString = new List<DifficultyConfigurationString>();
		private readonly List<DifficultyConfigurationEAlertLevel> _difficultyValuesEAlertLevel = new List<DifficultyConfigurationEAlertLevel>();
		private readonly List<DifficultyConfigurationECompare> _difficultyValuesECompare = new List<DifficultyConfigurationECompare>();
		private readonly List<DifficultyConfigurationELimitType> _difficultyValuesELimitType = new List<DifficultyConfigurationELimitType>();
		private readonly List<DifficultyConfigurationEObjectSubCategory> _difficultyValuesEObjectSubCategory = new List<DifficultyConfigurationEObjectSubCategory>();
		private readonly List<DifficultyConfigurationBoolean> _difficultyValuesBoolean = new List<DifficultyConfigurationBoolean>();
		private readonly List<DifficultyConfigurationETemplateTargetKind> _difficultyValuesETemplateTargetKind = new List<DifficultyConfigurationETemplateTargetKind>();
		private readonly List<DifficultyConfigurationENpcInteractionType> _difficultyValuesENpcInteractionType = new List<DifficultyConfigurationENpcInteractionType>();
		private readonly List<DifficultyConfigurationEMissionAreaType> _difficultyValuesEMissionAreaType = new List<DifficultyConfigurationEMissionAreaType>();
		private global::ProtoBuf.IExtension extensionObject;
		public GlobalMissionParameter()
		{
		}
		[global::ProtoBuf.ProtoMember(1, IsRequired=false, Name="name", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(EGlobalMissionParameter.DoctorLimit)]
		public EGlobalMissionParameter name
		{
			get { return _name; }
			set
			{
				_name = value;
			}
		}
		/// <summary>
		/// Nothing in this class checks that type matches the list that carries data; callers
		/// decide which list to read.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired=false, Name="type", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(ParameterType.Integer_ParameterType)]
		public ParameterType type
		{
			get { return _type; }
			set
			{
				_type = value;
			}
		}
		/// <summary>
		/// Repeated fields have no IsRequired or DefaultValue: an empty list writes nothing, and
		/// each element is written as its own length-delimited entry under the tag.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, Name="difficultyValuesInteger", DataFormat=global::ProtoBuf.DataFormat.Default)]
		public List<DifficultyConfigurationInteger> difficultyValuesInteger
		{
			// Get-only: callers change the contents with Add or Clear and cannot replace the list,
			// so references held elsewhere stay valid.
			get
			{
				return _difficultyValuesInteger;
			}
		}
		/// <summary>
		/// Tag 5; like every list here it starts empty, and merging a message into an object that
		/// already has entries appends to them rather than replacing them.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, Name="difficultyValuesFloat", DataFormat=global::ProtoBuf.DataFormat.Default)]
		public List<DifficultyConfigurationFloat> difficultyValuesFloat
		{
			get
			{
				return _difficultyValuesFloat;
			}
		}
		[global::ProtoBuf.ProtoMember(6, Name="difficultyValuesDouble", DataFormat=global::ProtoBuf.DataFormat.Default)]
		public List<DifficultyConfigurationDouble> difficultyValuesDouble
		{
			get
			{
				return _difficultyValuesDouble;
			}
		}
		[global::ProtoBuf.ProtoMember(7, Name="difficultyValuesString", DataFormat=global::ProtoBuf.DataFormat.Default)]
		public List<DifficultyConfigurationString> difficultyValuesString
		{
			get
			{
				return _difficultyValuesString;
			}
		}
		/// <summary>
		/// Tags 8 onward hold lists whose element types are named after enums; the class treats
		/// them exactly like the lists above.
		/// </summary>
		[global::ProtoBuf.ProtoMember(8, Name="difficultyValuesEAlertLevel", DataFormat=global::ProtoBuf.DataFormat.Default)]
		public List<DifficultyConfigurationEAlertLevel> difficultyValuesEAlertLevel
		{
			get
			{
				return _difficultyValuesEAlertLevel;
			}
		}
		[global::ProtoBuf.ProtoMember(9, Name="difficultyValuesECompare", DataFormat=global::ProtoBuf.DataFormat.Default)]
		public List<DifficultyConfigurationECompare> difficultyValuesECompare
		{
			get
			{
				return _difficultyValuesECompare;
			}
		}
		[global::ProtoBuf.ProtoMember(10, Name="difficultyValuesELimitType", DataFormat=global::ProtoBuf.DataFormat.Default)]
		public List<DifficultyConfigurationELimitType> difficultyValuesELimitType
		{
			get
			{
				return _difficultyValuesELimitType;
			}
		}
		[global::ProtoBuf.ProtoMember(11, Name="difficultyValuesEObjectSubCategory", DataFormat=global::ProtoBuf.DataFormat.Default)]
		public List<DifficultyConfigurationEObjectSubCategory> difficultyValuesEObjectSubCategory
		{
			get
			{
				return _difficultyValuesEObjectSubCategory;
			}
		}
		[global::ProtoBuf.ProtoMember(12, Name="difficultyValuesBoolean", DataFormat=global::ProtoBuf.DataFormat.Default)]
		public List<DifficultyConfigurationBoolean> difficultyValuesBoolean
		{
			get
			{
				return _difficultyValuesBoolean;
			}
		}
		[global::ProtoBuf.ProtoMember(13, Name="difficultyValuesETemplateTargetKind", DataFormat=global::ProtoBuf.DataFormat.Default)]
		public List<DifficultyConfigurationETemplateTargetKind> difficultyValuesETemplateTargetKind
		{
			get
			{
				return _difficultyValuesETemplateTargetKind;
			}
		}
		[global::ProtoBuf.ProtoMember(14, Name="difficultyValuesENpcInteractionType", DataFormat=global::ProtoBuf.DataFormat.Default)]
		public List<DifficultyConfigurationENpcInteractionType> difficultyValuesENpcInteractionType
		{
			get
			{
				return _difficultyValuesENpcInteractionType;
			}
		}
		/// <summary>
		/// Tag 15 is the last list; any new member needs a tag not already used here, and 3 is
		/// still free.
		/// </summary>
		[global::ProtoBuf.ProtoMember(15, Name="difficultyValuesEMissionAreaType", DataFormat=global::ProtoBuf.DataFormat.Default)]
		public List<DifficultyConfigurationEMissionAreaType> difficultyValuesEMissionAreaType
		{
			get
			{
				return _difficultyValuesEMissionAreaType;
			}
		}
		/// <summary>
		/// Extension store for unknown tags such as 3, created on first request when
		/// createIfMissing is true.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
