/*
 * Configures one location as a protobuf-net message. It holds hotspot, population and distance
 * settings per difficulty; the objective kinds allowed; the era, mood and region that identify it;
 * and lists of integer localization keys for generated titles, briefings and debriefings.
 * LocationMap gathers many of these into one list. Every list is created once, has no setter, and
 * is appended to on decode, so merging into a live object adds to the existing entries. Fields
 * with tags this class does not declare, including tag 10, end up in the extension object.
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
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Location")]
  public class Location : global::ProtoBuf.IExtensible
  {

    /// <summary>
    /// Elements use message types declared elsewhere and are serialized as nested messages in list
    /// order.
    /// </summary>
    private readonly global::System.Collections.Generic.List<HotspotParameterConfiguration> _hotspotConfig = new global::System.Collections.Generic.List<HotspotParameterConfiguration>();
    [global::ProtoBuf.ProtoMember(1, Name=@"hotspotConfig", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<HotspotParameterConfiguration> hotspotConfig => _hotspotConfig;

    /// <summary>
    /// Objective kind names as plain strings. Duplicates are kept, and order follows the wire.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _objectiveKinds = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMember(2, Name=@"objectiveKinds", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> objectiveKinds => _objectiveKinds;

    /// <summary>
    /// Minimum start-to-objective distance per difficulty. How entries map to difficulties is
    /// decided by DifficultyConfigurationDouble, not by position here.
    /// </summary>
    private readonly global::System.Collections.Generic.List<DifficultyConfigurationDouble> _playerStartObjectiveMinDistance = new global::System.Collections.Generic.List<DifficultyConfigurationDouble>();
    [global::ProtoBuf.ProtoMember(3, Name=@"playerStartObjectiveMinDistance", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<DifficultyConfigurationDouble> playerStartObjectiveMinDistance => _playerStartObjectiveMinDistance;

    private readonly global::System.Collections.Generic.List<PopulationConfiguration> _populationConfig = new global::System.Collections.Generic.List<PopulationConfiguration>();
    [global::ProtoBuf.ProtoMember(4, Name=@"populationConfig", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PopulationConfiguration> populationConfig => _populationConfig;

    private readonly global::System.Collections.Generic.List<DifficultyConfigurationDouble> _populationMinDistance = new global::System.Collections.Generic.List<DifficultyConfigurationDouble>();
    [global::ProtoBuf.ProtoMember(5, Name=@"populationMinDistance", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<DifficultyConfigurationDouble> populationMinDistance => _populationMinDistance;

    /// <summary>
    /// Integer counts per difficulty, carried in DifficultyConfigurationInteger entries.
    /// </summary>
    private readonly global::System.Collections.Generic.List<DifficultyConfigurationInteger> _spawnPointUnitCount = new global::System.Collections.Generic.List<DifficultyConfigurationInteger>();
    [global::ProtoBuf.ProtoMember(6, Name=@"spawnPointUnitCount", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<DifficultyConfigurationInteger> spawnPointUnitCount => _spawnPointUnitCount;

    /// <summary>
    /// Defaults to Common, which is also its DefaultValue. A Common location sends no era field,
    /// and a message without one reads back as Common. Mood and region below follow the same
    /// pattern with Daytime and Animus.
    /// </summary>
    private EEra _era = EEra.Common;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"era", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(EEra.Common)]
    public EEra era
    {
      get => _era;
      set => _era = value;
    }
    private EMood _mood = EMood.Daytime;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"mood", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(EMood.Daytime)]
    public EMood mood
    {
      get => _mood;
      set => _mood = value;
    }
    private ERegion _region = ERegion.Animus;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"region", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(ERegion.Animus)]
    public ERegion region
    {
      get => _region;
      set => _region = value;
    }
    /// <summary>
    /// Repeated ints are not marked packed, so each key is written with its own tag-11 header. A
    /// list of three keys produces three separate fields.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _generatedTitleLocaKeys = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(11, Name=@"generatedTitleLocaKeys", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> generatedTitleLocaKeys => _generatedTitleLocaKeys;

    /// <summary>
    /// Same unpacked encoding as the title keys, under tag 12.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _generatedBriefingLocaKeys = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(12, Name=@"generatedBriefingLocaKeys", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> generatedBriefingLocaKeys => _generatedBriefingLocaKeys;

    /// <summary>
    /// Same unpacked encoding again, under tag 13.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _generatedDebriefingLocaKeys = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(13, Name=@"generatedDebriefingLocaKeys", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> generatedDebriefingLocaKeys => _generatedDebriefingLocaKeys;
    /// <summary>
    /// Tag 10 is not mapped to any property in this class. A field 10 arriving on the wire is kept
    /// here and written back out, not exposed.
    /// </summary>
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
