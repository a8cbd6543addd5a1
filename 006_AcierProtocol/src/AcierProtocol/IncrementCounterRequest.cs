/*
 * Carries a request to raise one counter, given by a counter type and an unsigned amount. Both
 * fields are skipped on the wire when they hold their defaults.
 */
using System;
using ProtoBuf;

namespace AcierProtocol {
  [global::System.Serializable, ProtoContract(Name=@"IncrementCounterRequest")]
  public partial class IncrementCounterRequest : IExtensible {

    /// <summary>
    /// MissionsFinished is both the initializer and the DefaultValue. A request for that type sends
    /// no tag 1, and the reader falls back to the same member.
    /// </summary>
    private ECounterType _type = ECounterType.MissionsFinished;

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(ECounterType.MissionsFinished)]
    public ECounterType type {
      get { return _type; }
      set { _type = value; }
    }
    /// <summary>
    /// The unsigned amount is a varint, so 1 takes one byte. An amount of 0 is not written, and a
    /// reader that finds no tag 2 sees 0.
    /// </summary>
    private ulong _num = default(ulong);

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong num {
      get { return _num; }
      set { _num = value; }
    }
    private IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
