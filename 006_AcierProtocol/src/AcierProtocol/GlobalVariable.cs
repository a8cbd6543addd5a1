/*
 * Carries one named float through protobuf-net serialization as a two-field message, and keeps any
 * fields it does not recognize so they are written back out.
 */
using System;
using ProtoBuf;

namespace AcierProtocol {
  [global::System.Serializable, ProtoContract(Name=@"GlobalVariable")]
  public partial class GlobalVariable : IExtensible {

    private string _name = default(string);

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name {
      get { return _name; }
      set { _name = value; }
    }
    private float _value = default(float);

    /// <summary>
    /// A protobuf float always takes four fixed bytes on the wire, so FixedSize matches that
    /// layout; a value of 0 is left out and reads back as 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"value", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float value {
      get { return _value; }
      set { _value = value; }
    }
    private IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
