/*
 * Wraps a repeated list of HirelingAssassin messages in one container. The whole list is then read
 * or written as one message, with each entry under tag 1.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace AcierProtocol {
  [global::System.Serializable, ProtoContract(Name=@"HirelingAssassins")]
  public partial class HirelingAssassins : IExtensible {
    /// <summary>
    /// The list is read-only and has no setter, so deserialization appends entries to the list
    /// already there. Reusing an instance for a second read collects the entries of both messages.
    /// </summary>
    private readonly List<HirelingAssassin> _hirelingAssassins = new List<HirelingAssassin>();
    [global::ProtoBuf.ProtoMember(1, Name = @"hirelingAssassins", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<HirelingAssassin> hirelingAssassins {
      get { return _hirelingAssassins; }
    }
  
    private IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
