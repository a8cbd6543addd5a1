/*
 * Returns the new state of a counter as a single nested Counter message. That message may be
 * absent from the reply.
 */
using System;
using ProtoBuf;

namespace AcierProtocol {
  [global::System.Serializable, ProtoContract(Name=@"IncrementCounterResponse")]
  public partial class IncrementCounterResponse : IExtensible {

    /// <summary>
    /// A null counter writes no tag 1, and a reader that gets none keeps null, so callers must
    /// check before they use it.
    /// </summary>
    private Counter _newCounterState = null;

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"newCounterState", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Counter newCounterState {
      get { return _newCounterState; }
      set { _newCounterState = value; }
    }
    private IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
