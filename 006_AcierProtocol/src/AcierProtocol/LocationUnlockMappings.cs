/*
 * Lists, under a version number, the player level at which each location set unlocks, along with a
 * lower and an upper bound level. Each Entry embeds a LocationSet message of era, mood and region
 * as its key. No code here compares levels or checks the bounds, so those checks live in
 * consumers.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using ProtoBuf;

#pragma warning disable CS0169
#pragma warning disable CS1591
#pragma warning disable CS0108
#pragma warning disable CS8981
#pragma warning disable CS8618
#pragma warning disable CS8632

namespace AcierProtocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LocationUnlockMappings")]
  public class LocationUnlockMappings : global::ProtoBuf.IExtensible
  {

    /// <summary>
    /// Entries are appended on decode in wire order, and duplicate locations are kept.
    /// </summary>
    private readonly global::System.Collections.Generic.List<LocationUnlockMappings.Entry> _entries = new global::System.Collections.Generic.List<LocationUnlockMappings.Entry>();
    [global::ProtoBuf.ProtoMember(1, Name=@"entries", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<LocationUnlockMappings.Entry> entries => _entries;
    /// <summary>
    /// Varint version, omitted at 0.
    /// </summary>
    private long _version = default(long);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long version
    {
      get => _version;
      set => _version = value;
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  
    /// <summary>
    /// One location set with its unlock level and level range.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Entry")]
    public class Entry : global::ProtoBuf.IExtensible
    {

      /// <summary>
      /// A nested message that starts as null. A null location is not written, and an entry whose
      /// field 1 is missing reads back with location null, not as a LocationSet holding its own
      /// defaults. Readers must handle null.
      /// </summary>
      private LocationSet _location = default(LocationSet);
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"location", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(null)]
      public LocationSet location
      {
        get => _location;
        set => _location = value;
      }
      /// <summary>
      /// 0 is the default, so an unlock level of 0 is indistinguishable from one not sent.
      /// </summary>
      private int _unlockLevel = default(int);
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"unlockLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int unlockLevel
      {
        get => _unlockLevel;
        set => _unlockLevel = value;
      }
      /// <summary>
      /// Nothing requires lowerBoundLevel &lt;= upperBoundLevel. Both default to 0 and are omitted
      /// at 0.
      /// </summary>
      private int _lowerBoundLevel = default(int);
      [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"lowerBoundLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int lowerBoundLevel
      {
        get => _lowerBoundLevel;
        set => _lowerBoundLevel = value;
      }
      private int _upperBoundLevel = default(int);
      [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"upperBoundLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int upperBoundLevel
      {
        get => _upperBoundLevel;
        set => _upperBoundLevel = value;
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
  }
  
}

#pragma warning restore CS0169
#pragma warning restore CS1591
#pragma warning restore CS0108
#pragma warning restore CS8981
#pragma warning restore CS8618
#pragma warning restore CS8632
