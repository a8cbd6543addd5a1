/*
 * Holds the configuration for one hotspot parameter as a message. It pairs an EHotspotParameter
 * name with an integer budget and a list of per-difficulty integer values. The class only stores
 * these values, and no code here links the budget to the list.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace AcierProtocol {
  [global::System.Serializable, ProtoContract(Name=@"HotspotParameterConfiguration")]
  public partial class HotspotParameterConfiguration : IExtensible {

    private int _budget = default(int);

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"budget", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int budget {
      get { return _budget; }
      set { _budget = value; }
    }
    /// <summary>
    /// The initializer and DefaultValue both name WorldHotspotCountHaystack. That member is not
    /// written, and a reader missing tag 2 gets it back from the initializer.
    /// </summary>
    private EHotspotParameter _name = EHotspotParameter.WorldHotspotCountHaystack;

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(EHotspotParameter.WorldHotspotCountHaystack)]
    public EHotspotParameter name {
      get { return _name; }
      set { _name = value; }
    }
    /// <summary>
    /// The repeated tag 3 appends into this read-only list on read. Nothing here limits the entries
    /// to one per difficulty or sets their order.
    /// </summary>
    private readonly List<DifficultyConfigurationInteger> _difficultyValues = new List<DifficultyConfigurationInteger>();
    [global::ProtoBuf.ProtoMember(3, Name = @"difficultyValues", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<DifficultyConfigurationInteger> difficultyValues {
      get { return _difficultyValues; }
    }
  
    private IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
