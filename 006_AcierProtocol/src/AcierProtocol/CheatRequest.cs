/*
 * Carries a debug command as a protobuf-net message. The message holds a CheatType from the nested
 * enum, two int parameters, three string parameters and an assassinId string. Wire identity rests
 * on the tag numbers, which in declaration order run 1, 2, 8, 9, 10, 11 and 4. protobuf-net writes
 * fields in tag order whatever order they are declared in. Fields with undeclared tags go to the
 * extension store.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace AcierProtocol
{
  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"CheatRequest")]
  public partial class CheatRequest : global::ProtoBuf.IExtensible
  {
    public CheatRequest() {}
    
    /// <summary>
    /// LEVEL_UP is both the initializer and the declared default. A LEVEL_UP request therefore
    /// writes no tag 1, and a reader that gets no tag 1 sees LEVEL_UP. Every other type goes out as
    /// its enum value in a varint; for example, ADD_RESOURCES is sent as 10.
    /// </summary>
    private AcierProtocol.CheatRequest.CheatType _type = AcierProtocol.CheatRequest.CheatType.LEVEL_UP;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(AcierProtocol.CheatRequest.CheatType.LEVEL_UP)]
    public AcierProtocol.CheatRequest.CheatType type
    {
      get { return _type; }
      set { _type = value; }
    }
    /// <summary>
    /// A 0 is omitted on write. param1 uses tag 2 and param2 uses tag 8, and both are plain
    /// varints, so a negative value takes ten bytes.
    /// </summary>
    private int _param1 = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"param1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int param1
    {
      get { return _param1; }
      set { _param1 = value; }
    }
    /// <summary>
    /// Tag 8 follows tag 2 directly in declaration order. Tags 3 and 5 to 7 are not declared on
    /// this type.
    /// </summary>
    private int _param2 = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"param2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int param2
    {
      get { return _param2; }
      set { _param2 = value; }
    }
    /// <summary>
    /// The three string parameters use tags 9 to 11. Both "" and null are left off the wire and
    /// come back as "".
    /// </summary>
    private string _param3 = "";
    [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name=@"param3", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string param3
    {
      get { return _param3; }
      set { _param3 = value; }
    }
    private string _param4 = "";
    [global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name=@"param4", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string param4
    {
      get { return _param4; }
      set { _param4 = value; }
    }
    private string _param5 = "";
    [global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = false, Name=@"param5", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string param5
    {
      get { return _param5; }
      set { _param5 = value; }
    }
    /// <summary>
    /// Declared after the parameters but tagged 4. On the wire it therefore comes after param1 and
    /// before param2.
    /// </summary>
    private string _assassinId = "";
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"assassinId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string assassinId
    {
      get { return _assassinId; }
      set { _assassinId = value; }
    }

    /// <summary>
    /// When fields with undeclared tags such as 3, 5, 6 or 7 arrive, they are kept here so they
    /// survive a rewrite.
    /// </summary>
    private ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    /// <summary>
    /// The values are explicit and sparse: 4, 6, 8 and 9 are unused. The Value in each ProtoEnum
    /// attribute is what goes on the wire, so it is what pairs each name with its number.
    /// </summary>
    [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"CheatType")]
    public enum CheatType
    {
      
      /// <summary>
      /// Value 1 is also the message default, so a request that has no tag 1 decodes to this
      /// command.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"LEVEL_UP", Value=1)]
      LEVEL_UP = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"ADD_SKILLPOINTS", Value=2)]
      ADD_SKILLPOINTS = 2,
            
      [global::ProtoBuf.ProtoEnum(Name=@"ADD_ITEM", Value=3)]
      ADD_ITEM = 3,
            
      [global::ProtoBuf.ProtoEnum(Name=@"CLEAR_ALL_ITEMS", Value=5)]
      CLEAR_ALL_ITEMS = 5,
            
      [global::ProtoBuf.ProtoEnum(Name=@"ADD_XP", Value=7)]
      ADD_XP = 7,
            
      /// <summary>
      /// Sent as varint 10. Values above 127 would need a second byte, but this enum tops out at
      /// 27.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"ADD_RESOURCES", Value=10)]
      ADD_RESOURCES = 10,
            
      [global::ProtoBuf.ProtoEnum(Name=@"INC_COUNTER", Value=11)]
      INC_COUNTER = 11,
            
      [global::ProtoBuf.ProtoEnum(Name=@"GET_MISSION", Value=12)]
      GET_MISSION = 12,
            
      [global::ProtoBuf.ProtoEnum(Name=@"RELOAD_STATICS", Value=13)]
      RELOAD_STATICS = 13,
            
      [global::ProtoBuf.ProtoEnum(Name=@"INSTANTIATE_ITEM", Value=14)]
      INSTANTIATE_ITEM = 14,
            
      [global::ProtoBuf.ProtoEnum(Name=@"ADD_FRIEND", Value=15)]
      ADD_FRIEND = 15,
            
      [global::ProtoBuf.ProtoEnum(Name=@"REPOPULATE_MISSIONS", Value=16)]
      REPOPULATE_MISSIONS = 16,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SEND_SYSTEM_MAILS", Value=17)]
      SEND_SYSTEM_MAILS = 17,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SEND_MISSION_MAILS", Value=18)]
      SEND_MISSION_MAILS = 18,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SEND_FRIEND_MAILS", Value=19)]
      SEND_FRIEND_MAILS = 19,
            
      [global::ProtoBuf.ProtoEnum(Name=@"COPY_USER_PROFILE", Value=20)]
      COPY_USER_PROFILE = 20,
            
      [global::ProtoBuf.ProtoEnum(Name=@"RESET_SECOND_CLASS", Value=21)]
      RESET_SECOND_CLASS = 21,
            
      [global::ProtoBuf.ProtoEnum(Name=@"REACH_ACHIEVEMENT", Value=22)]
      REACH_ACHIEVEMENT = 22,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_COUNTERS_FOR_ACHIEVEMENT", Value=23)]
      SET_COUNTERS_FOR_ACHIEVEMENT = 23,
            
      [global::ProtoBuf.ProtoEnum(Name=@"UNCLAIM_ACHIEVEMENT", Value=24)]
      UNCLAIM_ACHIEVEMENT = 24,
            
      [global::ProtoBuf.ProtoEnum(Name=@"UNREAD_ACHIEVEMENT", Value=25)]
      UNREAD_ACHIEVEMENT = 25,
            
      [global::ProtoBuf.ProtoEnum(Name=@"UNREACH_ACHIEVEMENT", Value=26)]
      UNREACH_ACHIEVEMENT = 26,
            
      /// <summary>
      /// At 27, this is the highest value in the enum.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"REACH_OR_UNREACH_ALL_ACHIEVEMENTS", Value=27)]
      REACH_OR_UNREACH_ALL_ACHIEVEMENTS = 27
    }
  
}
}
