/*
 * Pairs a long count with an ECounterType in one protobuf-net message. Counter is the element type
 * of the Counters list.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace AcierProtocol
{
  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"Counter")]
  public partial class Counter : global::ProtoBuf.IExtensible
  {
    public Counter() {}
    
    /// <summary>
    /// A count of 0 is not written, and a reader restores 0 from the initializer. Under
    /// TwosComplement, a negative count would take ten bytes.
    /// </summary>
    private long _num = default(long);
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long num
    {
      get { return _num; }
      set { _num = value; }
    }
    /// <summary>
    /// MissionsFinished is both the initializer and the default. A counter of that type therefore
    /// sends no tag 2, and a reader that gets no tag 2 treats the counter as MissionsFinished.
    /// </summary>
    private ECounterType _type = ECounterType.MissionsFinished;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(ECounterType.MissionsFinished)]
    public ECounterType type
    {
      get { return _type; }
      set { _type = value; }
    }

    private ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
