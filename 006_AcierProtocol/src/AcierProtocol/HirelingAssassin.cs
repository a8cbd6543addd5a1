/*
 * Describes one hireling as a message. It holds the hireling's owner and names, several guid
 * strings, a class type, a level and a color string, and it carries a nested enum of hireling
 * kinds. Every value is read and set through plain properties with no checks. The hireling kind is
 * the only field marked required, so it is always written. Each other field is left out when it
 * equals its declared default. Unknown tags are kept in the extension object.
 */
using System;
using ProtoBuf;

namespace AcierProtocol {
  [global::System.Serializable, ProtoContract(Name=@"HirelingAssassin")]
  public partial class HirelingAssassin : IExtensible {

    /// <summary>
    /// A new instance holds null, but DefaultValue is "". Both null and "" are left unwritten, so
    /// an empty string that is sent reads back as null. The same applies to every string field in
    /// this class.
    /// </summary>
    private string _userIdHash = default(string);

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"userIdHash", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string userIdHash {
      get { return _userIdHash; }
      set { _userIdHash = value; }
    }
    /// <summary>
    /// The field starts at 0, which is none of the three declared members. It has no DefaultValue
    /// and is written even at its default, so it should be set before the object is serialized.
    /// </summary>
    private HirelingAssassin.EHirelingType _hirelingType = default(HirelingAssassin.EHirelingType);

    /// <summary>
    /// IsRequired true makes protobuf-net write tag 3 on every serialization, whatever the value.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"hirelingType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public HirelingAssassin.EHirelingType hirelingType {
      get { return _hirelingType; }
      set { _hirelingType = value; }
    }
    private string _userName = default(string);

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"userName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string userName {
      get { return _userName; }
      set { _userName = value; }
    }
    private string _assassinName = default(string);

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"assassinName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string assassinName {
      get { return _assassinName; }
      set { _assassinName = value; }
    }
    private string _humanoidGuid = default(string);

    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"humanoidGuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string humanoidGuid {
      get { return _humanoidGuid; }
      set { _humanoidGuid = value; }
    }
    private string _headGuid = default(string);

    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"headGuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string headGuid {
      get { return _headGuid; }
      set { _headGuid = value; }
    }
    /// <summary>
    /// The initializer and DefaultValue both use None. A None class type is therefore skipped on
    /// write and restored by the initializer on read.
    /// </summary>
    private Assassin.EClassTypeId _classTypeId = Assassin.EClassTypeId.None;

    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"classTypeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(Assassin.EClassTypeId.None)]
    public Assassin.EClassTypeId classTypeId {
      get { return _classTypeId; }
      set { _classTypeId = value; }
    }
    private string _hirelingId = default(string);

    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"hirelingId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string hirelingId {
      get { return _hirelingId; }
      set { _hirelingId = value; }
    }
    /// <summary>
    /// Level 0 is not written. Negative levels are not rejected, and any negative value takes ten
    /// bytes as a varint.
    /// </summary>
    private int _level = default(int);

    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int level {
      get { return _level; }
      set { _level = value; }
    }
    private string _weaponGuid = default(string);

    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"weaponGuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string weaponGuid {
      get { return _weaponGuid; }
      set { _weaponGuid = value; }
    }
    private string _colorSetting = default(string);

    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"colorSetting", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string colorSetting {
      get { return _colorSetting; }
      set { _colorSetting = value; }
    }
    
    /// <summary>
    /// Wire values come from the ProtoEnum Value entries, 1 through 3. Changing any of these
    /// numbers makes stored data map to a different member.
    /// </summary>
    [ProtoContract(Name=@"EHirelingType")]
    public enum EHirelingType {
      
      [global::ProtoBuf.ProtoEnum(Name=@"Random", Value=1)]
      Random = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"RandomGenerated", Value=2)]
      RandomGenerated = 2,
            
      [global::ProtoBuf.ProtoEnum(Name=@"Friend", Value=3)]
      Friend = 3
    }
  
    /// <summary>
    /// Unknown tags read for this message are kept here and written out again with it.
    /// </summary>
    private IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
