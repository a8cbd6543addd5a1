/*
 * Maps levels to a maximum friend count as a list of level/maxFriends entries. Only the data is
 * held here: nothing sorts the entries, interpolates between them, or picks an entry for a given
 * level.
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
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MaxFriendsMapping")]
  public class MaxFriendsMapping : global::ProtoBuf.IExtensible
  {

    /// <summary>
    /// Entries are appended in wire order. Duplicate levels both stay, so any lookup has to decide
    /// which one wins.
    /// </summary>
    private readonly global::System.Collections.Generic.List<MaxFriendsMapping.Entry> _entries = new global::System.Collections.Generic.List<MaxFriendsMapping.Entry>();
    [global::ProtoBuf.ProtoMember(1, Name=@"entries", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<MaxFriendsMapping.Entry> entries => _entries;
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  
    /// <summary>
    /// One level together with its friend cap.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Entry")]
    public class Entry : global::ProtoBuf.IExtensible
    {

      /// <summary>
      /// A level of 0 is the default and is not written. An entry for level 0 therefore sends only
      /// field 2.
      /// </summary>
      private int _level = default(int);
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int level
      {
        get => _level;
        set => _level = value;
      }
      /// <summary>
      /// A cap of 0 is also omitted. An entry with both values at 0 serializes to an empty nested
      /// message.
      /// </summary>
      private int _maxFriends = default(int);
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"maxFriends", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int maxFriends
      {
        get => _maxFriends;
        set => _maxFriends = value;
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
