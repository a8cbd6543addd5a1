/*
 * Wraps a repeated list of GlobalVariable entries in one message, so a whole set of named float
 * values is read or written in a single pass.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace AcierProtocol {
  [global::System.Serializable, ProtoContract(Name=@"GlobalsMap")]
  public partial class GlobalsMap : IExtensible {
    /// <summary>
    /// The list is read-only and has no setter, so protobuf-net adds decoded entries to it. Reading
    /// into an existing instance appends after the items already there, and an empty list writes
    /// nothing.
    /// </summary>
    private readonly List<GlobalVariable> _mapping = new List<GlobalVariable>();
    [global::ProtoBuf.ProtoMember(1, Name = @"mapping", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<GlobalVariable> mapping {
      get { return _mapping; }
    }
  
    private IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
