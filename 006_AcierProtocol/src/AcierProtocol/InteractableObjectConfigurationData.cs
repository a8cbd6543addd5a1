/*
 * Describes one interactable object type. It holds a guid string, one main category and a repeated
 * list of subcategories. Protobuf-net serializes it like the other messages: scalar fields are
 * skipped at their defaults, and unknown tags are kept in the extension object.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace AcierProtocol {
  [global::System.Serializable, ProtoContract(Name=@"InteractableObjectConfigurationData")]
  public partial class InteractableObjectConfigurationData : IExtensible {

    private string _guid = default(string);

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"guid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string guid {
      get { return _guid; }
      set { _guid = value; }
    }
    /// <summary>
    /// The initializer uses default(EObjectCategory), while the DefaultValue attribute names
    /// HidingSpot_EObjectCategory, so the two default sources are declared separately.
    /// </summary>
    private EObjectCategory _category = default(EObjectCategory);

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"category", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(EObjectCategory.HidingSpot_EObjectCategory)]
    public EObjectCategory category {
      get { return _category; }
      set { _category = value; }
    }
    /// <summary>
    /// The list has no IsPacked setting, so each subcategory is written under its own tag 3 as a
    /// varint. Duplicates are kept, and their order is kept as listed.
    /// </summary>
    private readonly List<EObjectSubCategory> _subCategories = new List<EObjectSubCategory>();
    [global::ProtoBuf.ProtoMember(3, Name = @"subCategories", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public List<EObjectSubCategory> subCategories {
      get { return _subCategories; }
    }
  
    private IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
