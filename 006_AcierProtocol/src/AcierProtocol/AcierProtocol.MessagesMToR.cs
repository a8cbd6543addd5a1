#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace AcierProtocol
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MissionToken")]
    public partial class MissionToken : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Field 1 of MissionToken, sent as a length-prefixed UTF-8 string. It starts as "", and
        /// because the DefaultValue is also "", an empty token is never written. A reader decoding
        /// a message without field 1 sees "" here, never null.
        /// </summary>
        private string _token = "";
        /// <summary>
        /// IsRequired = false together with the DefaultValue attribute lets protobuf-net skip this
        /// member whenever it holds "". Setting IsRequired to true would force the field onto the
        /// wire even when it is empty.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"token", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string token
        {
            get => _token;
            set => _token = value;
        }
        /// <summary>
        /// missionId is field 2. Peers match on the numbers 1 to 9 in this class, not on property
        /// names or order, so moving or renaming properties is harmless. Changing a number breaks
        /// any peer still using the old one.
        /// </summary>
        private string _missionId = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"missionId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string missionId
        {
            get => _missionId;
            set => _missionId = value;
        }
        /// <summary>
        /// userId (field 3) and hirelingUserId (field 5) are separate strings. This class enforces
        /// no link between them, so a token whose hireling fields are empty and one whose hireling
        /// fields are set decode into the same shape.
        /// </summary>
        private string _userId = "";
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string userId
        {
            get => _userId;
            set => _userId = value;
        }
        /// <summary>
        /// assassinId is field 4. Like every string here it falls back to "" when absent, so
        /// callers test for empty rather than null.
        /// </summary>
        private string _assassinId = "";
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"assassinId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string assassinId
        {
            get => _assassinId;
            set => _assassinId = value;
        }
        /// <summary>
        /// hirelingUserId, field 5, follows the same empty-string default.
        /// </summary>
        private string _hirelingUserId = "";
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"hirelingUserId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string hirelingUserId
        {
            get => _hirelingUserId;
            set => _hirelingUserId = value;
        }
        /// <summary>
        /// hirelingId is field 6. An empty value is not written at all, so a token with no hireling
        /// costs no bytes for fields 5 and 6.
        /// </summary>
        private string _hirelingId = "";
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"hirelingId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string hirelingId
        {
            get => _hirelingId;
            set => _hirelingId = value;
        }
        /// <summary>
        /// createdAt is a signed 64-bit value, written as a plain varint because of TwosComplement;
        /// the class does not fix its unit. Zero is the default and is omitted. A negative value
        /// would take ten bytes because the sign is not zigzag-encoded.
        /// </summary>
        private long _createdAt = default;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"createdAt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long createdAt
        {
            get => _createdAt;
            set => _createdAt = value;
        }
        /// <summary>
        /// expiresAt uses the same varint encoding as createdAt. Nothing here compares the two, so
        /// a token whose expiry is earlier than its creation still decodes without complaint.
        /// </summary>
        private long _expiresAt = default;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"expiresAt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long expiresAt
        {
            get => _expiresAt;
            set => _expiresAt = value;
        }
        /// <summary>
        /// missionXml is field 9, carried as an opaque string. The class neither parses nor checks
        /// the XML, so a malformed document passes through decoding and only fails wherever it is
        /// later parsed.
        /// </summary>
        private string _missionXml = "";
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"missionXml", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string missionXml
        {
            get => _missionXml;
            set => _missionXml = value;
        }
        /// <summary>
        /// Holds any wire fields whose numbers this class does not map. It stays null until
        /// protobuf-net has something to store or a caller asks for it with createIfMissing set to
        /// true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Explicit IExtensible member. It passes the private slot by ref to
        /// Extensible.GetExtensionObject, which returns the stored extension. When none exists and
        /// createIfMissing is true, it creates one and stores it back into extensionObject, so
        /// later calls share that instance.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Modification")]
    public partial class Modification : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Nested LangKey message, field 1. It starts as null and stays null when the field is
        /// absent, so code reading a decoded Modification must handle a missing langKey.
        /// </summary>
        private AcierProtocol.LangKey _langKey = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"langKey", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public AcierProtocol.LangKey langKey
        {
            get => _langKey;
            set => _langKey = value;
        }
        /// <summary>
        /// type starts at Nothing (1) rather than the enum's zero, because EModificationType has no
        /// member valued 0. Nothing is also the DefaultValue, so a Modification of that type sends
        /// no field 2 and decodes back to Nothing.
        /// </summary>
        private AcierProtocol.Modification.EModificationType _type = AcierProtocol.Modification.EModificationType.Nothing;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(AcierProtocol.Modification.EModificationType.Nothing)]
        public AcierProtocol.Modification.EModificationType type
        {
            get => _type;
            set => _type = value;
        }
        /// <summary>
        /// namePosition, field 3, is an int sent as a varint; this class does not define its
        /// meaning. Zero is the default and is omitted, so a position of 0 and an absent position
        /// decode the same.
        /// </summary>
        private int _namePosition = default;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"namePosition", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int namePosition
        {
            get => _namePosition;
            set => _namePosition = value;
        }
        /// <summary>
        /// effectValue, field 4, uses the same TwosComplement varint. The int type allows negative
        /// effects, but each negative value costs ten bytes on the wire, while small positive ones
        /// take a single byte.
        /// </summary>
        private int _effectValue = default;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"effectValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int effectValue
        {
            get => _effectValue;
            set => _effectValue = value;
        }
        /// <summary>
        /// guid (field 5) and skillGuid (field 6) are plain strings, not System.Guid values, so
        /// decoding checks no format. An empty string stands for both absent and unset.
        /// </summary>
        private string _guid = "";
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"guid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string guid
        {
            get => _guid;
            set => _guid = value;
        }
        private string _skillGuid = "";
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"skillGuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string skillGuid
        {
            get => _skillGuid;
            set => _skillGuid = value;
        }
        /// <summary>
        /// Unknown-field slot for Modification. It is declared ahead of the nested enum, but it is
        /// the same slot that GetExtensionObject at the end of the class reads and fills.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Wire enum for Modification.type. The value given in each ProtoEnum attribute is what
        /// travels, so the numbers 1 to 35 must stay fixed even if a member is renamed, and any
        /// added member needs a number not yet in use.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"EModificationType")]
        public enum EModificationType
        {

            /// <summary>
            /// Nothing = 1 is the default of Modification.type. protobuf-net does not write it, so
            /// a receiver assumes it whenever field 2 is missing.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = @"Nothing", Value = 1)]
            Nothing = 1,

            /// <summary>
            /// From here on each member's wire name matches its C# name exactly. The binary format
            /// carries only the number, so the names matter only to tools that work from the schema
            /// text.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = @"Fine", Value = 2)]
            Fine = 2,

            [global::ProtoBuf.ProtoEnum(Name = @"Polished", Value = 3)]
            Polished = 3,

            [global::ProtoBuf.ProtoEnum(Name = @"Balanced", Value = 4)]
            Balanced = 4,

            [global::ProtoBuf.ProtoEnum(Name = @"Tapered", Value = 5)]
            Tapered = 5,

            [global::ProtoBuf.ProtoEnum(Name = @"Baselic", Value = 6)]
            Baselic = 6,

            [global::ProtoBuf.ProtoEnum(Name = @"Augsburger", Value = 7)]
            Augsburger = 7,

            [global::ProtoBuf.ProtoEnum(Name = @"Chartreuse", Value = 8)]
            Chartreuse = 8,

            [global::ProtoBuf.ProtoEnum(Name = @"Fiorentine", Value = 9)]
            Fiorentine = 9,

            [global::ProtoBuf.ProtoEnum(Name = @"Roman", Value = 10)]
            Roman = 10,

            [global::ProtoBuf.ProtoEnum(Name = @"Tempered", Value = 11)]
            Tempered = 11,

            [global::ProtoBuf.ProtoEnum(Name = @"Gleaming", Value = 12)]
            Gleaming = 12,

            [global::ProtoBuf.ProtoEnum(Name = @"Colognian", Value = 13)]
            Colognian = 13,

            [global::ProtoBuf.ProtoEnum(Name = @"Milanese", Value = 14)]
            Milanese = 14,

            [global::ProtoBuf.ProtoEnum(Name = @"Ottoman", Value = 15)]
            Ottoman = 15,

            [global::ProtoBuf.ProtoEnum(Name = @"Burgundian", Value = 16)]
            Burgundian = 16,

            [global::ProtoBuf.ProtoEnum(Name = @"Insbrucker", Value = 17)]
            Insbrucker = 17,

            [global::ProtoBuf.ProtoEnum(Name = @"Missaglian", Value = 18)]
            Missaglian = 18,

            [global::ProtoBuf.ProtoEnum(Name = @"Persian", Value = 19)]
            Persian = 19,

            /// <summary>
            /// Members keep their numbers in declaration order with no gaps, so the enum's highest
            /// value equals its member count of 35.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = @"Solid", Value = 20)]
            Solid = 20,

            [global::ProtoBuf.ProtoEnum(Name = @"Sharpened", Value = 21)]
            Sharpened = 21,

            [global::ProtoBuf.ProtoEnum(Name = @"Resplendent", Value = 22)]
            Resplendent = 22,

            [global::ProtoBuf.ProtoEnum(Name = @"Keen", Value = 23)]
            Keen = 23,

            [global::ProtoBuf.ProtoEnum(Name = @"Helmschmieder", Value = 24)]
            Helmschmieder = 24,

            [global::ProtoBuf.ProtoEnum(Name = @"Royal", Value = 25)]
            Royal = 25,

            [global::ProtoBuf.ProtoEnum(Name = @"Landshutter", Value = 26)]
            Landshutter = 26,

            [global::ProtoBuf.ProtoEnum(Name = @"Nuremberger", Value = 27)]
            Nuremberger = 27,

            [global::ProtoBuf.ProtoEnum(Name = @"Passau", Value = 28)]
            Passau = 28,

            [global::ProtoBuf.ProtoEnum(Name = @"Flandrian", Value = 29)]
            Flandrian = 29,

            /// <summary>
            /// The name string is kept as written. A peer matching members by name rather than
            /// number must use this exact spelling.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = @"Superiour", Value = 30)]
            Superiour = 30,

            [global::ProtoBuf.ProtoEnum(Name = @"Poisoned", Value = 31)]
            Poisoned = 31,

            [global::ProtoBuf.ProtoEnum(Name = @"Exquisite", Value = 32)]
            Exquisite = 32,

            [global::ProtoBuf.ProtoEnum(Name = @"Masterpiece", Value = 33)]
            Masterpiece = 33,

            [global::ProtoBuf.ProtoEnum(Name = @"Jagged", Value = 34)]
            Jagged = 34,

            /// <summary>
            /// Venetian = 35 is the highest value defined. A higher number arriving on the wire has
            /// no named member here.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = @"Venetian", Value = 35)]
            Venetian = 35,
        }

        /// <summary>
        /// Same IExtensible hookup as the other classes, backed by the extensionObject field
        /// declared before the enum.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ModifierObjective")]
    public partial class ModifierObjective : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// weight is field 1 of ModifierObjective, a double that defaults to 0 and is left off the
        /// wire at that value; the class sets no scale or range for it.
        /// </summary>
        private double _weight = default;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"weight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(double))]
        public double weight
        {
            get => _weight;
            set => _weight = value;
        }
        /// <summary>
        /// sharedId, field 2, is an int varint. Zero counts as unset, so an id of 0 cannot be told
        /// apart from a missing one.
        /// </summary>
        private int _sharedId = default;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"sharedId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int sharedId
        {
            get => _sharedId;
            set => _sharedId = value;
        }
        /// <summary>
        /// placeHolders is field 4; number 3 is not used in this class. The list is created by the
        /// initializer and exposed get-only, so it is never null. Decoding appends to it, so an
        /// absent field leaves it empty. The member is not marked packed, so each enum entry is
        /// written with its own tag.
        /// </summary>
        private readonly global::System.Collections.Generic.List<AcierProtocol.EObjectiveTextPlaceHolder> _placeHolders = new global::System.Collections.Generic.List<AcierProtocol.EObjectiveTextPlaceHolder>();
        [global::ProtoBuf.ProtoMember(4, Name = @"placeHolders", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<AcierProtocol.EObjectiveTextPlaceHolder> placeHolders
            => _placeHolders;

        /// <summary>
        /// shortPlaceHolders is field 5 and has the same list shape as placeHolders. The two lists
        /// are independent, and nothing here requires their lengths or contents to match.
        /// </summary>
        private readonly global::System.Collections.Generic.List<AcierProtocol.EObjectiveTextPlaceHolder> _shortPlaceHolders = new global::System.Collections.Generic.List<AcierProtocol.EObjectiveTextPlaceHolder>();
        [global::ProtoBuf.ProtoMember(5, Name = @"shortPlaceHolders", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<AcierProtocol.EObjectiveTextPlaceHolder> shortPlaceHolders
            => _shortPlaceHolders;

        /// <summary>
        /// description (field 6) and shortDescription (field 7) are strings that default to "".
        /// They are stored independently of the placeholder lists; this class performs no
        /// substitution between them.
        /// </summary>
        private string _description = "";
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"description", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string description
        {
            get => _description;
            set => _description = value;
        }
        private string _shortDescription = "";
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"shortDescription", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string shortDescription
        {
            get => _shortDescription;
            set => _shortDescription = value;
        }
        /// <summary>
        /// objectiveType starts at EObjective.Deliver, which is also its DefaultValue. Deliver is
        /// therefore never written and is what a reader assumes when field 8 is missing. The
        /// property type is EObjective, not the EObjectiveType used by ObjectiveDifficultyPair.
        /// </summary>
        private EObjective _objectiveType = AcierProtocol.EObjective.Deliver;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"objectiveType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(AcierProtocol.EObjective.Deliver)]
        public EObjective objectiveType
        {
            get => _objectiveType;
            set => _objectiveType = value;
        }
        /// <summary>
        /// parameters is field 9, a list of nested Parameter messages. Each element is written as
        /// its own length-prefixed sub-message, and the list order is preserved through encoding
        /// and decoding.
        /// </summary>
        private readonly global::System.Collections.Generic.List<AcierProtocol.Parameter> _parameters = new global::System.Collections.Generic.List<AcierProtocol.Parameter>();
        [global::ProtoBuf.ProtoMember(9, Name = @"parameters", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<AcierProtocol.Parameter> parameters
            => _parameters;

        /// <summary>
        /// descriptionLocaGroup, field 10, is a list of ints, each written as a separately tagged
        /// varint. An empty list writes nothing, and a decoded message without field 10 leaves it
        /// empty.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _descriptionLocaGroup = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(10, Name = @"descriptionLocaGroup", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> descriptionLocaGroup
            => _descriptionLocaGroup;

        /// <summary>
        /// shortDescriptionLocaGroup, field 11, has the same encoding and is kept separate from
        /// descriptionLocaGroup.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _shortDescriptionLocaGroup = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(11, Name = @"shortDescriptionLocaGroup", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> shortDescriptionLocaGroup
            => _shortDescriptionLocaGroup;

        /// <summary>
        /// mapIcon is field 14; numbers 12 and 13 are not used in this class. It defaults to
        /// Invalid_EMapIconType, which is omitted on the wire, so a missing field decodes to that
        /// value.
        /// </summary>
        private AcierProtocol.EMapIconType _mapIcon = AcierProtocol.EMapIconType.Invalid_EMapIconType;
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"mapIcon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(AcierProtocol.EMapIconType.Invalid_EMapIconType)]
        public AcierProtocol.EMapIconType mapIcon
        {
            get => _mapIcon;
            set => _mapIcon = value;
        }
        /// <summary>
        /// Stores any fields this class does not map, such as data under the unused numbers 3, 12
        /// and 13 if a peer sends them.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ModifyProfileNameRequest")]
    public partial class ModifyProfileNameRequest : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// username is field 1 of the rename request and is the only field that has to hold the new
        /// name. An empty value is not written at all.
        /// </summary>
        private string _username = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"username", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string username
        {
            get => _username;
            set => _username = value;
        }
        /// <summary>
        /// fbAccessToken (field 2) and uplayAccessToken (field 3) are independent strings. Nothing
        /// here requires either to be set, and an empty token cannot be told apart from an absent
        /// one.
        /// </summary>
        private string _fbAccessToken = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"fbAccessToken", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string fbAccessToken
        {
            get => _fbAccessToken;
            set => _fbAccessToken = value;
        }
        private string _uplayAccessToken = "";
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"uplayAccessToken", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string uplayAccessToken
        {
            get => _uplayAccessToken;
            set => _uplayAccessToken = value;
        }
        /// <summary>
        /// Keeps fields with numbers this request does not map.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ModifyProfileNameResponse")]
    public partial class ModifyProfileNameResponse : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// username is field 1 of the rename response. The field layout (username 1, password 2) is
        /// the same as RegisterUserResponse, so both encode their two strings the same way.
        /// </summary>
        private string _username = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"username", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string username
        {
            get => _username;
            set => _username = value;
        }
        /// <summary>
        /// password is field 2. It is a plain string with the usual "" default, and an empty
        /// password is simply omitted from the encoded response.
        /// </summary>
        private string _password = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"password", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string password
        {
            get => _password;
            set => _password = value;
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Module")]
    public partial class Module : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Module carries a single string, buffGuid, as field 1. An empty buffGuid makes the whole
        /// message encode to zero bytes.
        /// </summary>
        private string _buffGuid = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"buffGuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string buffGuid
        {
            get => _buffGuid;
            set => _buffGuid = value;
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Modules")]
    public partial class Modules : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Modules wraps a list of Module messages as field 1, so a whole list can be sent where
        /// one message is expected. An empty list encodes to zero bytes, and decoding one yields an
        /// empty, non-null list.
        /// </summary>
        private readonly global::System.Collections.Generic.List<AcierProtocol.Module> _modules = new global::System.Collections.Generic.List<AcierProtocol.Module>();
        [global::ProtoBuf.ProtoMember(1, Name = @"modules", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<AcierProtocol.Module> modules
            => _modules;

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ObjectiveDifficultyPair")]
    public partial class ObjectiveDifficultyPair : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// objectiveBaseType uses EObjectiveType, an enum distinct from the EObjective used by
        /// ModifierObjective. Its default, Deliver_EObjectiveType, is omitted when sent.
        /// </summary>
        private AcierProtocol.EObjectiveType _objectiveBaseType = AcierProtocol.EObjectiveType.Deliver_EObjectiveType;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"objectiveBaseType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(AcierProtocol.EObjectiveType.Deliver_EObjectiveType)]
        public AcierProtocol.EObjectiveType objectiveBaseType
        {
            get => _objectiveBaseType;
            set => _objectiveBaseType = value;
        }
        /// <summary>
        /// difficulty, field 2, is an unchecked int. Zero is its default and is not written, so
        /// difficulty 0 and a missing difficulty decode the same.
        /// </summary>
        private int _difficulty = default;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"difficulty", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int difficulty
        {
            get => _difficulty;
            set => _difficulty = value;
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"OpenMissionRequest")]
    public partial class OpenMissionRequest : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// assassinId is field 1 of OpenMissionRequest. An empty value is omitted, and the class
        /// does not insist that it be set.
        /// </summary>
        private string _assassinId = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"assassinId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string assassinId
        {
            get => _assassinId;
            set => _assassinId = value;
        }
        /// <summary>
        /// missionId is field 4; numbers 2 and 3 are unused in this request. Data sent under those
        /// numbers would land in the extension slot rather than in any property.
        /// </summary>
        private string _missionId = "";
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"missionId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string missionId
        {
            get => _missionId;
            set => _missionId = value;
        }
        /// <summary>
        /// hirelingId, field 5, may stay empty. The same three ids also appear as fields 4, 2 and 6
        /// of MissionToken, each with its own numbering.
        /// </summary>
        private string _hirelingId = "";
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"hirelingId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string hirelingId
        {
            get => _hirelingId;
            set => _hirelingId = value;
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"OpenMissionResponse")]
    public partial class OpenMissionResponse : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The whole MissionToken travels as one nested message under field 1. It stays null when
        /// the response lacks that field, so callers must check for null before reading its ids or
        /// timestamps.
        /// </summary>
        private AcierProtocol.MissionToken _missionToken = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"missionToken", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public AcierProtocol.MissionToken missionToken
        {
            get => _missionToken;
            set => _missionToken = value;
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Parameter")]
    public partial class Parameter : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// weight is field 1 of Parameter, a float marked FixedSize, so it always takes four bytes
        /// plus its tag when written. A weight of 0 is the default and is not sent.
        /// </summary>
        private float _weight = default;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"weight", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float weight
        {
            get => _weight;
            set => _weight = value;
        }
        /// <summary>
        /// name selects which objective parameter this is; it defaults to DoNotKill, which is
        /// omitted on the wire and assumed by a reader when field 2 is absent.
        /// </summary>
        private AcierProtocol.EObjectiveParameter _name = AcierProtocol.EObjectiveParameter.DoNotKill;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(AcierProtocol.EObjectiveParameter.DoNotKill)]
        public AcierProtocol.EObjectiveParameter name
        {
            get => _name;
            set => _name = value;
        }
        /// <summary>
        /// type defaults to Integer_ParameterType. Nothing in this class ties it to which of the
        /// lists below gets filled; any list may hold entries whatever the type says, so readers
        /// choose the list themselves.
        /// </summary>
        private AcierProtocol.ParameterType _type = AcierProtocol.ParameterType.Integer_ParameterType;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(AcierProtocol.ParameterType.Integer_ParameterType)]
        public AcierProtocol.ParameterType type
        {
            get => _type;
            set => _type = value;
        }
        /// <summary>
        /// The first of twelve typed lists, fields 4 through 15, one for each value kind. Each is a
        /// get-only list created empty, filled by appending during decoding, and left empty rather
        /// than null when its field is absent.
        /// </summary>
        private readonly global::System.Collections.Generic.List<AcierProtocol.DifficultyConfigurationInteger> _difficultyValuesInteger = new global::System.Collections.Generic.List<AcierProtocol.DifficultyConfigurationInteger>();
        [global::ProtoBuf.ProtoMember(4, Name = @"difficultyValuesInteger", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<AcierProtocol.DifficultyConfigurationInteger> difficultyValuesInteger
            => _difficultyValuesInteger;

        /// <summary>
        /// Float entries, field 5, sit in their own list. This class never merges them with the
        /// integer or double entries.
        /// </summary>
        private readonly global::System.Collections.Generic.List<AcierProtocol.DifficultyConfigurationFloat> _difficultyValuesFloat = new global::System.Collections.Generic.List<AcierProtocol.DifficultyConfigurationFloat>();
        [global::ProtoBuf.ProtoMember(5, Name = @"difficultyValuesFloat", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<AcierProtocol.DifficultyConfigurationFloat> difficultyValuesFloat
            => _difficultyValuesFloat;

        /// <summary>
        /// Double entries, field 6. A list is written element by element, so an empty one adds no
        /// bytes to the message.
        /// </summary>
        private readonly global::System.Collections.Generic.List<AcierProtocol.DifficultyConfigurationDouble> _difficultyValuesDouble = new global::System.Collections.Generic.List<AcierProtocol.DifficultyConfigurationDouble>();
        [global::ProtoBuf.ProtoMember(6, Name = @"difficultyValuesDouble", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<AcierProtocol.DifficultyConfigurationDouble> difficultyValuesDouble
            => _difficultyValuesDouble;

        /// <summary>
        /// String entries, field 7, each encoded as a nested DifficultyConfigurationString message.
        /// </summary>
        private readonly global::System.Collections.Generic.List<AcierProtocol.DifficultyConfigurationString> _difficultyValuesString = new global::System.Collections.Generic.List<AcierProtocol.DifficultyConfigurationString>();
        [global::ProtoBuf.ProtoMember(7, Name = @"difficultyValuesString", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<AcierProtocol.DifficultyConfigurationString> difficultyValuesString
            => _difficultyValuesString;

        /// <summary>
        /// Enum-valued entries start here with EAlertLevel at field 8. Each enum kind has its own
        /// configuration type and field number, so adding a kind means adding a new list with a
        /// fresh number.
        /// </summary>
        private readonly global::System.Collections.Generic.List<AcierProtocol.DifficultyConfigurationEAlertLevel> _difficultyValuesEAlertLevel = new global::System.Collections.Generic.List<AcierProtocol.DifficultyConfigurationEAlertLevel>();
        [global::ProtoBuf.ProtoMember(8, Name = @"difficultyValuesEAlertLevel", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<AcierProtocol.DifficultyConfigurationEAlertLevel> difficultyValuesEAlertLevel
            => _difficultyValuesEAlertLevel;

        /// <summary>
        /// ECompare entries, field 9.
        /// </summary>
        private readonly global::System.Collections.Generic.List<AcierProtocol.DifficultyConfigurationECompare> _difficultyValuesECompare = new global::System.Collections.Generic.List<AcierProtocol.DifficultyConfigurationECompare>();
        [global::ProtoBuf.ProtoMember(9, Name = @"difficultyValuesECompare", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<AcierProtocol.DifficultyConfigurationECompare> difficultyValuesECompare
            => _difficultyValuesECompare;

        /// <summary>
        /// ELimitType entries, field 10.
        /// </summary>
        private readonly global::System.Collections.Generic.List<AcierProtocol.DifficultyConfigurationELimitType> _difficultyValuesELimitType = new global::System.Collections.Generic.List<AcierProtocol.DifficultyConfigurationELimitType>();
        [global::ProtoBuf.ProtoMember(10, Name = @"difficultyValuesELimitType", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<AcierProtocol.DifficultyConfigurationELimitType> difficultyValuesELimitType
            => _difficultyValuesELimitType;

        /// <summary>
        /// EObjectSubCategory entries, field 11.
        /// </summary>
        private readonly global::System.Collections.Generic.List<AcierProtocol.DifficultyConfigurationEObjectSubCategory> _difficultyValuesEObjectSubCategory = new global::System.Collections.Generic.List<AcierProtocol.DifficultyConfigurationEObjectSubCategory>();
        [global::ProtoBuf.ProtoMember(11, Name = @"difficultyValuesEObjectSubCategory", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<AcierProtocol.DifficultyConfigurationEObjectSubCategory> difficultyValuesEObjectSubCategory
            => _difficultyValuesEObjectSubCategory;

        /// <summary>
        /// Boolean entries, field 12. They sit among the enum lists rather than beside the other
        /// primitives, but only the field number matters on the wire.
        /// </summary>
        private readonly global::System.Collections.Generic.List<AcierProtocol.DifficultyConfigurationBoolean> _difficultyValuesBoolean = new global::System.Collections.Generic.List<AcierProtocol.DifficultyConfigurationBoolean>();
        [global::ProtoBuf.ProtoMember(12, Name = @"difficultyValuesBoolean", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<AcierProtocol.DifficultyConfigurationBoolean> difficultyValuesBoolean
            => _difficultyValuesBoolean;

        /// <summary>
        /// ETemplateTargetKind entries, field 13.
        /// </summary>
        private readonly global::System.Collections.Generic.List<AcierProtocol.DifficultyConfigurationETemplateTargetKind> _difficultyValuesETemplateTargetKind = new global::System.Collections.Generic.List<AcierProtocol.DifficultyConfigurationETemplateTargetKind>();
        [global::ProtoBuf.ProtoMember(13, Name = @"difficultyValuesETemplateTargetKind", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<AcierProtocol.DifficultyConfigurationETemplateTargetKind> difficultyValuesETemplateTargetKind
            => _difficultyValuesETemplateTargetKind;

        /// <summary>
        /// ENpcInteractionType entries, field 14.
        /// </summary>
        private readonly global::System.Collections.Generic.List<AcierProtocol.DifficultyConfigurationENpcInteractionType> _difficultyValuesENpcInteractionType = new global::System.Collections.Generic.List<AcierProtocol.DifficultyConfigurationENpcInteractionType>();
        [global::ProtoBuf.ProtoMember(14, Name = @"difficultyValuesENpcInteractionType", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<AcierProtocol.DifficultyConfigurationENpcInteractionType> difficultyValuesENpcInteractionType
            => _difficultyValuesENpcInteractionType;

        /// <summary>
        /// EMissionAreaType entries, field 15. This is the highest number Parameter uses, so a new
        /// member would take 16 or above.
        /// </summary>
        private readonly global::System.Collections.Generic.List<AcierProtocol.DifficultyConfigurationEMissionAreaType> _difficultyValuesEMissionAreaType = new global::System.Collections.Generic.List<AcierProtocol.DifficultyConfigurationEMissionAreaType>();
        [global::ProtoBuf.ProtoMember(15, Name = @"difficultyValuesEMissionAreaType", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<AcierProtocol.DifficultyConfigurationEMissionAreaType> difficultyValuesEMissionAreaType
            => _difficultyValuesEMissionAreaType;

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PopulationConfiguration")]
    public partial class PopulationConfiguration : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// units is field 1, a list of nested UnitData messages that is appended to in the order
        /// received.
        /// </summary>
        private readonly global::System.Collections.Generic.List<AcierProtocol.UnitData> _units = new global::System.Collections.Generic.List<AcierProtocol.UnitData>();
        [global::ProtoBuf.ProtoMember(1, Name = @"units", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<AcierProtocol.UnitData> units
            => _units;

        /// <summary>
        /// comment, field 2, is a free string with no influence on any other field in this class.
        /// </summary>
        private string _comment = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"comment", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string comment
        {
            get => _comment;
            set => _comment = value;
        }
        /// <summary>
        /// fillerUnit is a bool sent as a varint. false is the default and is omitted, while true
        /// is written as tag 0x18 followed by 0x01.
        /// </summary>
        private bool _fillerUnit = default;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"fillerUnit", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool fillerUnit
        {
            get => _fillerUnit;
            set => _fillerUnit = value;
        }
        /// <summary>
        /// supportedSpawnPointType is field 4, a list of ESpawnPointKind values, each written with
        /// its own tag. An empty list sends nothing and decodes back to an empty list.
        /// </summary>
        private readonly global::System.Collections.Generic.List<AcierProtocol.ESpawnPointKind> _supportedSpawnPointType = new global::System.Collections.Generic.List<AcierProtocol.ESpawnPointKind>();
        [global::ProtoBuf.ProtoMember(4, Name = @"supportedSpawnPointType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<AcierProtocol.ESpawnPointKind> supportedSpawnPointType
            => _supportedSpawnPointType;

        /// <summary>
        /// chooseCondition, field 5, has the same repeated-enum encoding. It is independent of
        /// supportedSpawnPointType, and neither list is sorted or deduplicated here.
        /// </summary>
        private readonly global::System.Collections.Generic.List<AcierProtocol.EChooseCondition> _chooseCondition = new global::System.Collections.Generic.List<AcierProtocol.EChooseCondition>();
        [global::ProtoBuf.ProtoMember(5, Name = @"chooseCondition", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<AcierProtocol.EChooseCondition> chooseCondition
            => _chooseCondition;

        /// <summary>
        /// difficultyValues uses DifficultyConfigurationInteger, the same element type as
        /// Parameter.difficultyValuesInteger, under field 6 of this class.
        /// </summary>
        private readonly global::System.Collections.Generic.List<AcierProtocol.DifficultyConfigurationInteger> _difficultyValues = new global::System.Collections.Generic.List<AcierProtocol.DifficultyConfigurationInteger>();
        [global::ProtoBuf.ProtoMember(6, Name = @"difficultyValues", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<AcierProtocol.DifficultyConfigurationInteger> difficultyValues
            => _difficultyValues;

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ProbabilityValueBoolean")]
    public partial class ProbabilityValueBoolean : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Probability is a four-byte float under field 1; with a value such as 0.25 the encoding
        /// is tag 0x0D and four fixed bytes. No range check happens, so values outside 0 to 1
        /// decode unchanged, and 0 is omitted.
        /// </summary>
        private float _Probability = default;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"Probability", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float Probability
        {
            get => _Probability;
            set => _Probability = value;
        }
        /// <summary>
        /// Value is the outcome this probability is attached to. A true value is written as tag
        /// 0x10 then 0x01; false is not written, so a message with Probability 0.25 and Value false
        /// carries only field 1.
        /// </summary>
        private bool _Value = default;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"Value", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool Value
        {
            get => _Value;
            set => _Value = value;
        }
        /// <summary>
        /// Each ProbabilityValue class keeps its own unknown-field slot; none of them shares state
        /// with another.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ProbabilityValueDouble")]
    public partial class ProbabilityValueDouble : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Same Probability layout as ProbabilityValueBoolean: field 1, four fixed bytes, omitted
        /// at 0.
        /// </summary>
        private float _Probability = default;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"Probability", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float Probability
        {
            get => _Probability;
            set => _Probability = value;
        }
        /// <summary>
        /// Value here is a double under field 2. A value of 0.0 equals the default and is not sent.
        /// </summary>
        private double _Value = default;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"Value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(double))]
        public double Value
        {
            get => _Value;
            set => _Value = value;
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ProbabilityValueEAlertLevel")]
    public partial class ProbabilityValueEAlertLevel : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Probability for an EAlertLevel outcome, encoded the same way as in the other
        /// ProbabilityValue classes.
        /// </summary>
        private float _Probability = default;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"Probability", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float Probability
        {
            get => _Probability;
            set => _Probability = value;
        }
        /// <summary>
        /// Value defaults to EAlertLevel.Anonymous. That member is never written, and a reader
        /// assumes it when field 2 is missing.
        /// </summary>
        private AcierProtocol.EAlertLevel _Value = AcierProtocol.EAlertLevel.Anonymous;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"Value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(AcierProtocol.EAlertLevel.Anonymous)]
        public AcierProtocol.EAlertLevel Value
        {
            get => _Value;
            set => _Value = value;
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ProbabilityValueECompare")]
    public partial class ProbabilityValueECompare : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Probability for an ECompare outcome, field 1, four fixed bytes.
        /// </summary>
        private float _Probability = default;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"Probability", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float Probability
        {
            get => _Probability;
            set => _Probability = value;
        }
        /// <summary>
        /// Value defaults to ECompare.Less, which is left off the wire and restored on decode when
        /// field 2 is missing.
        /// </summary>
        private AcierProtocol.ECompare _Value = AcierProtocol.ECompare.Less;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"Value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(AcierProtocol.ECompare.Less)]
        public AcierProtocol.ECompare Value
        {
            get => _Value;
            set => _Value = value;
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ProbabilityValueELimitType")]
    public partial class ProbabilityValueELimitType : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Probability for an ELimitType outcome.
        /// </summary>
        private float _Probability = default;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"Probability", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float Probability
        {
            get => _Probability;
            set => _Probability = value;
        }
        /// <summary>
        /// Value defaults to ELimitType.Roof. An entry with that limit type encodes only its
        /// probability.
        /// </summary>
        private AcierProtocol.ELimitType _Value = AcierProtocol.ELimitType.Roof;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"Value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(AcierProtocol.ELimitType.Roof)]
        public AcierProtocol.ELimitType Value
        {
            get => _Value;
            set => _Value = value;
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ProbabilityValueEMissionAreaType")]
    public partial class ProbabilityValueEMissionAreaType : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Probability for an EMissionAreaType outcome.
        /// </summary>
        private float _Probability = default;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"Probability", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float Probability
        {
            get => _Probability;
            set => _Probability = value;
        }
        /// <summary>
        /// Value defaults to EMissionAreaType.Restricted, so Restricted is never transmitted
        /// explicitly.
        /// </summary>
        private AcierProtocol.EMissionAreaType _Value = AcierProtocol.EMissionAreaType.Restricted;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"Value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(AcierProtocol.EMissionAreaType.Restricted)]
        public AcierProtocol.EMissionAreaType Value
        {
            get => _Value;
            set => _Value = value;
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ProbabilityValueENpcInteractionType")]
    public partial class ProbabilityValueENpcInteractionType : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Probability for an ENpcInteractionType outcome.
        /// </summary>
        private float _Probability = default;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"Probability", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float Probability
        {
            get => _Probability;
            set => _Probability = value;
        }
        /// <summary>
        /// Value defaults to CivilianCover_ENpcInteractionType. Because the suffix is part of the
        /// member name, readers must match that exact identifier.
        /// </summary>
        private AcierProtocol.ENpcInteractionType _Value = AcierProtocol.ENpcInteractionType.CivilianCover_ENpcInteractionType;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"Value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(AcierProtocol.ENpcInteractionType.CivilianCover_ENpcInteractionType)]
        public AcierProtocol.ENpcInteractionType Value
        {
            get => _Value;
            set => _Value = value;
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ProbabilityValueEObjectSubCategory")]
    public partial class ProbabilityValueEObjectSubCategory : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Probability for an EObjectSubCategory outcome.
        /// </summary>
        private float _Probability = default;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"Probability", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float Probability
        {
            get => _Probability;
            set => _Probability = value;
        }
        /// <summary>
        /// Value defaults to EObjectSubCategory.Chest, which is omitted when sent and assumed when
        /// field 2 is missing.
        /// </summary>
        private AcierProtocol.EObjectSubCategory _Value = AcierProtocol.EObjectSubCategory.Chest;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"Value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(AcierProtocol.EObjectSubCategory.Chest)]
        public AcierProtocol.EObjectSubCategory Value
        {
            get => _Value;
            set => _Value = value;
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ProbabilityValueETemplateTargetKind")]
    public partial class ProbabilityValueETemplateTargetKind : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Probability for an ETemplateTargetKind outcome.
        /// </summary>
        private float _Probability = default;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"Probability", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float Probability
        {
            get => _Probability;
            set => _Probability = value;
        }
        /// <summary>
        /// Value defaults to Escape_ETemplateTargetKind, so a missing field 2 decodes to Escape.
        /// </summary>
        private AcierProtocol.ETemplateTargetKind _Value = AcierProtocol.ETemplateTargetKind.Escape_ETemplateTargetKind;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"Value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(AcierProtocol.ETemplateTargetKind.Escape_ETemplateTargetKind)]
        public AcierProtocol.ETemplateTargetKind Value
        {
            get => _Value;
            set => _Value = value;
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ProbabilityValueFloat")]
    public partial class ProbabilityValueFloat : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Probability for a float outcome.
        /// </summary>
        private float _Probability = default;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"Probability", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float Probability
        {
            get => _Probability;
            set => _Probability = value;
        }
        /// <summary>
        /// Value is also FixedSize, so both fields take four bytes; with both set, the message is
        /// tag 0x0D, four bytes, tag 0x15, four bytes, ten bytes in all.
        /// </summary>
        private float _Value = default;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"Value", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float Value
        {
            get => _Value;
            set => _Value = value;
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ProbabilityValueInt")]
    public partial class ProbabilityValueInt : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Probability for an int outcome.
        /// </summary>
        private float _Probability = default;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"Probability", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float Probability
        {
            get => _Probability;
            set => _Probability = value;
        }
        /// <summary>
        /// Value is an int varint. Small positive numbers take one byte, while a negative one takes
        /// ten because of TwosComplement; 0 is omitted.
        /// </summary>
        private int _Value = default;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"Value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int Value
        {
            get => _Value;
            set => _Value = value;
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ProbabilityValueString")]
    public partial class ProbabilityValueString : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Probability for a string outcome.
        /// </summary>
        private float _Probability = default;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"Probability", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float Probability
        {
            get => _Probability;
            set => _Probability = value;
        }
        /// <summary>
        /// Value is a string defaulting to "", so an empty outcome string is sent as no field 2 at
        /// all.
        /// </summary>
        private string _Value = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"Value", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string Value
        {
            get => _Value;
            set => _Value = value;
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ProcessMailFriendRequest")]
    public partial class ProcessMailFriendRequest : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// mailHeaderId, field 1, names the mail entry being answered. With the id "ab" it encodes
        /// as 0x0A 0x02 followed by the two characters.
        /// </summary>
        private string _mailHeaderId = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"mailHeaderId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string mailHeaderId
        {
            get => _mailHeaderId;
            set => _mailHeaderId = value;
        }
        /// <summary>
        /// accept, field 2, is omitted when false. Continuing the example, a decline is just those
        /// four bytes, and an accept appends 0x10 0x01 for six bytes.
        /// </summary>
        private bool _accept = default;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"accept", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool accept
        {
            get => _accept;
            set => _accept = value;
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ProcessMailFriendResponse")]
    public partial class ProcessMailFriendResponse : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Response with no fields of its own. An instance without captured extension data encodes
        /// to zero bytes, and an empty payload decodes into it.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ProcessMailGiftRequest")]
    public partial class ProcessMailGiftRequest : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// mailHeaderId for a gift mail, laid out like ProcessMailFriendRequest: field 1,
        /// length-prefixed string.
        /// </summary>
        private string _mailHeaderId = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"mailHeaderId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string mailHeaderId
        {
            get => _mailHeaderId;
            set => _mailHeaderId = value;
        }
        /// <summary>
        /// accept for the gift. As with the friend request, false is not written and is assumed
        /// when absent.
        /// </summary>
        private bool _accept = default;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"accept", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool accept
        {
            get => _accept;
            set => _accept = value;
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ProcessMailGiftResponse")]
    public partial class ProcessMailGiftResponse : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Empty gift response; it carries only whatever unknown fields it received.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PurchaseAssassinSlotRequest")]
    public partial class PurchaseAssassinSlotRequest : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// numAlreadyPurchasedSlots is a uint varint, so it cannot be negative. For example, 3
        /// encodes as 0x08 0x03, while 0 is omitted and read back as 0.
        /// </summary>
        private uint _numAlreadyPurchasedSlots = default;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"numAlreadyPurchasedSlots", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint numAlreadyPurchasedSlots
        {
            get => _numAlreadyPurchasedSlots;
            set => _numAlreadyPurchasedSlots = value;
        }
        /// <summary>
        /// paymentResource defaults to HardCurrency, which is not written. A request that leaves it
        /// unset and one that sets HardCurrency look identical on the wire.
        /// </summary>
        private AcierProtocol.EResourceType _paymentResource = AcierProtocol.EResourceType.HardCurrency;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"paymentResource", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(AcierProtocol.EResourceType.HardCurrency)]
        public AcierProtocol.EResourceType paymentResource
        {
            get => _paymentResource;
            set => _paymentResource = value;
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PurchaseAssassinSlotResponse")]
    public partial class PurchaseAssassinSlotResponse : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Empty response for the assassin slot purchase.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PurchaseInGameItemRequest")]
    public partial class PurchaseInGameItemRequest : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// shopItemId, field 1, is the only request field. An empty id makes the whole request
        /// encode to zero bytes.
        /// </summary>
        private string _shopItemId = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"shopItemId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string shopItemId
        {
            get => _shopItemId;
            set => _shopItemId = value;
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PurchaseInGameItemResponse")]
    public partial class PurchaseInGameItemResponse : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// spentAmount is an int varint. 0 is omitted, and a negative amount would take ten bytes.
        /// </summary>
        private int _spentAmount = default;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"spentAmount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int spentAmount
        {
            get => _spentAmount;
            set => _spentAmount = value;
        }
        /// <summary>
        /// rewards, field 2, is a list of nested Resource messages, empty rather than null when the
        /// response carries none.
        /// </summary>
        private readonly global::System.Collections.Generic.List<AcierProtocol.Resource> _rewards = new global::System.Collections.Generic.List<AcierProtocol.Resource>();
        [global::ProtoBuf.ProtoMember(2, Name = @"rewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<AcierProtocol.Resource> rewards
            => _rewards;

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PurchaseInventorySlotRequest")]
    public partial class PurchaseInventorySlotRequest : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Same layout as PurchaseAssassinSlotRequest: a uint count of slots already bought, under
        /// field 1.
        /// </summary>
        private uint _numAlreadyPurchasedSlots = default;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"numAlreadyPurchasedSlots", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint numAlreadyPurchasedSlots
        {
            get => _numAlreadyPurchasedSlots;
            set => _numAlreadyPurchasedSlots = value;
        }
        /// <summary>
        /// paymentResource again defaults to HardCurrency and is omitted at that value.
        /// </summary>
        private AcierProtocol.EResourceType _paymentResource = AcierProtocol.EResourceType.HardCurrency;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"paymentResource", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(AcierProtocol.EResourceType.HardCurrency)]
        public AcierProtocol.EResourceType paymentResource
        {
            get => _paymentResource;
            set => _paymentResource = value;
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PurchaseInventorySlotResponse")]
    public partial class PurchaseInventorySlotResponse : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Empty response for the inventory slot purchase.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"QuickFinishTrainingRequest")]
    public partial class QuickFinishTrainingRequest : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// assassinId, field 1, is the request's only data.
        /// </summary>
        private string _assassinId = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"assassinId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string assassinId
        {
            get => _assassinId;
            set => _assassinId = value;
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"QuickFinishTrainingResponse")]
    public partial class QuickFinishTrainingResponse : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Empty response; success or failure is not carried in any field of this class.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RandomMissionList")]
    public partial class RandomMissionList : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// missions, field 1, is a list of strings, each written under its own tag and kept in
        /// order. Empty strings are still written as zero-length entries inside the list.
        /// </summary>
        private readonly global::System.Collections.Generic.List<string> _missions = new global::System.Collections.Generic.List<string>();
        [global::ProtoBuf.ProtoMember(1, Name = @"missions", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> missions
            => _missions;

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RandomNumberBlob")]
    public partial class RandomNumberBlob : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// numbers is a repeated int varint, each entry with its own tag. For example, [5, 300]
        /// encodes as 0x08 0x05 0x08 0xAC 0x02, five bytes, while any negative entry takes ten
        /// bytes.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _numbers = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(1, Name = @"numbers", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> numbers
            => _numbers;

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ReadAchievementRequest")]
    public partial class ReadAchievementRequest : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// achievementId, field 1, identifies the achievement as a string.
        /// </summary>
        private string _achievementId = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"achievementId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string achievementId
        {
            get => _achievementId;
            set => _achievementId = value;
        }
        /// <summary>
        /// rankIdx, field 2, is omitted when 0. A request for rank index 0 and one that leaves the
        /// rank out decode identically.
        /// </summary>
        private int _rankIdx = default;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"rankIdx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int rankIdx
        {
            get => _rankIdx;
            set => _rankIdx = value;
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ReadAchievementResponse")]
    public partial class ReadAchievementResponse : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Empty response to ReadAchievementRequest.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RegisterUserRequest")]
    public partial class RegisterUserRequest : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// trackingDeviceInfo, field 1, is a nested message. It starts as its type's default and
        /// keeps that value when the field is absent on decode.
        /// </summary>
        private AcierProtocol.TrackingDeviceInfo _trackingDeviceInfo = default;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"trackingDeviceInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(AcierProtocol.TrackingDeviceInfo))]
        public AcierProtocol.TrackingDeviceInfo trackingDeviceInfo
        {
            get => _trackingDeviceInfo;
            set => _trackingDeviceInfo = value;
        }
        /// <summary>
        /// trackingAppInfo, field 2, is decoded independently of trackingDeviceInfo, so either one
        /// may be present without the other.
        /// </summary>
        private AcierProtocol.TrackingAppInfo _trackingAppInfo = default;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"trackingAppInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(AcierProtocol.TrackingAppInfo))]
        public AcierProtocol.TrackingAppInfo trackingAppInfo
        {
            get => _trackingAppInfo;
            set => _trackingAppInfo = value;
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RegisterUserResponse")]
    public partial class RegisterUserResponse : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// username, field 1 of the registration response, a string that is "" when absent.
        /// </summary>
        private string _username = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"username", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string username
        {
            get => _username;
            set => _username = value;
        }
        /// <summary>
        /// password, field 2, is a plain string with the usual "" default, so an empty value is
        /// omitted.
        /// </summary>
        private string _password = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"password", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string password
        {
            get => _password;
            set => _password = value;
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RemoveFriendRequest")]
    public partial class RemoveFriendRequest : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// userIdHash is carried as the string it arrives as; this class does no hashing or
        /// comparison itself.
        /// </summary>
        private string _userIdHash = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"userIdHash", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string userIdHash
        {
            get => _userIdHash;
            set => _userIdHash = value;
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RemoveFriendResponse")]
    public partial class RemoveFriendResponse : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Empty response to RemoveFriendRequest.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RemoveHirelingAndMissionRequest")]
    public partial class RemoveHirelingAndMissionRequest : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// hirelingId, field 1, names the hireling to remove. Note that it is field 1 here but
        /// field 5 in OpenMissionRequest.
        /// </summary>
        private string _hirelingId = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"hirelingId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string hirelingId
        {
            get => _hirelingId;
            set => _hirelingId = value;
        }
        /// <summary>
        /// missionId is field 2 in this request, a different number from the one it has in
        /// MissionToken and OpenMissionRequest.
        /// </summary>
        private string _missionId = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"missionId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string missionId
        {
            get => _missionId;
            set => _missionId = value;
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RemoveHirelingAndMissionResponse")]
    public partial class RemoveHirelingAndMissionResponse : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Result codes for the removal. The values in ProtoEnum are what is sent, so SUCCESS must
        /// stay 0 and WASNT_DEAD must stay 1.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"ResultType")]
        public enum ResultType
        {
            /// <summary>
            /// SUCCESS is 0 and is also the field's DefaultValue, so a successful result writes
            /// nothing.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = @"SUCCESS", Value = 0)]
            SUCCESS = 0,
            /// <summary>
            /// WASNT_DEAD = 1 is the only value that makes the response carry a field, encoded as
            /// 0x08 0x01.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = @"WASNT_DEAD", Value = 1)]
            WASNT_DEAD = 1,
        }

        /// <summary>
        /// operationResult starts at SUCCESS and is omitted at that value. An empty payload
        /// therefore decodes as SUCCESS, and only a WASNT_DEAD result produces any bytes.
        /// </summary>
        private AcierProtocol.RemoveHirelingAndMissionResponse.ResultType _operationResult = AcierProtocol.RemoveHirelingAndMissionResponse.ResultType.SUCCESS;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"operationResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(AcierProtocol.RemoveHirelingAndMissionResponse.ResultType.SUCCESS)]
        public AcierProtocol.RemoveHirelingAndMissionResponse.ResultType operationResult
        {
            get => _operationResult;
            set => _operationResult = value;
        }
        /// <summary>
        /// Unknown-field slot for this response, filled only if a peer sends numbers other than 1.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
