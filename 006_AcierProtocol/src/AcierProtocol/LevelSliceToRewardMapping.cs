/*
 * Describes rewards by level slice as a protobuf-net message. slices lists, for each slice number,
 * the xp and softCurrency granted per objective string. sliceDifferenceMapping lists xp and
 * soft-currency multipliers keyed by a slice difference. version tags the whole set. The classes
 * only hold and transport these tables: no code here picks a slice or applies a multiplier, so a
 * consumer must search the lists itself. Every level keeps unknown wire fields in its extension
 * object.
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
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LevelSliceToRewardMapping")]
  public class LevelSliceToRewardMapping : global::ProtoBuf.IExtensible
  {

    /// <summary>
    /// Read-only list that is appended to on decode, in wire order. Nothing enforces unique or
    /// sorted slice numbers, so two entries with the same slice both remain.
    /// </summary>
    private readonly global::System.Collections.Generic.List<LevelSliceToRewardMapping.RewardMappingSlice> _slices = new global::System.Collections.Generic.List<LevelSliceToRewardMapping.RewardMappingSlice>();
    [global::ProtoBuf.ProtoMember(1, Name=@"slices", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<LevelSliceToRewardMapping.RewardMappingSlice> slices => _slices;

    /// <summary>
    /// Field 2, independent of slices. An empty list is written as nothing at all, so a reader
    /// cannot tell "no multipliers" from "field never sent".
    /// </summary>
    private readonly global::System.Collections.Generic.List<LevelSliceToRewardMapping.SliceDifferenceMapping> _sliceDifferenceMapping = new global::System.Collections.Generic.List<LevelSliceToRewardMapping.SliceDifferenceMapping>();
    [global::ProtoBuf.ProtoMember(2, Name=@"sliceDifferenceMapping", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<LevelSliceToRewardMapping.SliceDifferenceMapping> sliceDifferenceMapping => _sliceDifferenceMapping;
    /// <summary>
    /// Version as a varint, omitted when 0, like the other version fields in this protocol.
    /// </summary>
    private long _version = default(long);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
    /// One slice number together with its per-objective rewards.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RewardMappingSlice")]
    public class RewardMappingSlice : global::ProtoBuf.IExtensible
    {

      /// <summary>
      /// 0 is the default, so slice 0 is never written and an entry missing field 1 is read as
      /// slice 0.
      /// </summary>
      private int _slice = default(int);
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"slice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int slice
      {
        get => _slice;
        set => _slice = value;
      }
      /// <summary>
      /// Objective-to-reward rows for this slice. Duplicates and order are kept exactly as
      /// received.
      /// </summary>
      private readonly global::System.Collections.Generic.List<LevelSliceToRewardMapping.RewardMappingSlice.RewardMapping> _rewardMapping = new global::System.Collections.Generic.List<LevelSliceToRewardMapping.RewardMappingSlice.RewardMapping>();
      [global::ProtoBuf.ProtoMember(2, Name=@"rewardMapping", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public global::System.Collections.Generic.List<LevelSliceToRewardMapping.RewardMappingSlice.RewardMapping> rewardMapping => _rewardMapping;
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    
      [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RewardMapping")]
      public class RewardMapping : global::ProtoBuf.IExtensible
      {

        /// <summary>
        /// Starts as the empty string rather than null. Because "" is also the declared default, an
        /// empty objective is not written and reads back as "".
        /// </summary>
        private string _objective = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"objective", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string objective
        {
          get => _objective;
          set => _objective = value;
        }
        /// <summary>
        /// Int varint, omitted at 0. A negative xp would take ten bytes on the wire.
        /// </summary>
        private int _xp = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"xp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int xp
        {
          get => _xp;
          set => _xp = value;
        }
        /// <summary>
        /// Same encoding and default rules as xp.
        /// </summary>
        private int _softCurrency = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"softCurrency", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int softCurrency
        {
          get => _softCurrency;
          set => _softCurrency = value;
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }
  
    }

    /// <summary>
    /// Pairs a slice difference with two multipliers. Only the data lives here; the calculation
    /// that uses it does not.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SliceDifferenceMapping")]
    public class SliceDifferenceMapping : global::ProtoBuf.IExtensible
    {

      /// <summary>
      /// A signed int in plain two's-complement varint form rather than zigzag. A difference of -1
      /// therefore costs ten bytes, while +1 costs one.
      /// </summary>
      private int _sliceDifference = default(int);
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"sliceDifference", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int sliceDifference
      {
        get => _sliceDifference;
        set => _sliceDifference = value;
      }
      /// <summary>
      /// FixedSize writes the float as four raw bytes after the tag instead of a varint. At 0.0 it
      /// is omitted, so a row that sends no multiplier reads back 0.0, not 1.0.
      /// </summary>
      private float _xpMultiplier = default(float);
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"xpMultiplier", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
      [global::System.ComponentModel.DefaultValue(default(float))]
      public float xpMultiplier
      {
        get => _xpMultiplier;
        set => _xpMultiplier = value;
      }
      /// <summary>
      /// Same fixed four-byte encoding and 0.0 default as xpMultiplier.
      /// </summary>
      private float _softCurrencyMultiplier = default(float);
      [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"softCurrencyMultiplier", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
      [global::System.ComponentModel.DefaultValue(default(float))]
      public float softCurrencyMultiplier
      {
        get => _softCurrencyMultiplier;
        set => _softCurrencyMultiplier = value;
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
