/*
 * Identifies a location by three enum values, era, mood and region. LocationUnlockMappings.Entry
 * nests it as its key, while Location carries the same three values as its own fields 7 to 9.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

#pragma warning disable CS0169
#pragma warning disable CS1591
#pragma warning disable CS0108
#pragma warning disable CS8981
#pragma warning disable CS8618
#pragma warning disable CS8632

namespace AcierProtocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LocationSet")]
  public class LocationSet : global::ProtoBuf.IExtensible
  {

    /// <summary>
    /// The starting value and DefaultValue are both Common, so a set with Common era sends no field
    /// 1. An empty LocationSet message therefore reads back as Common, Daytime and Animus.
    /// </summary>
    private EEra _era = EEra.Common;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"era", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(EEra.Common)]
    public EEra era
    {
      get => _era;
      set => _era = value;
    }
    private EMood _mood = EMood.Daytime;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"mood", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(EMood.Daytime)]
    public EMood mood
    {
      get => _mood;
      set => _mood = value;
    }
    private ERegion _region = ERegion.Animus;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"region", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(ERegion.Animus)]
    public ERegion region
    {
      get => _region;
      set => _region = value;
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

#pragma warning restore CS0169
#pragma warning restore CS1591
#pragma warning restore CS0108
#pragma warning restore CS8981
#pragma warning restore CS8618
#pragma warning restore CS8632
