/*
 * Carries up to three integer keys for one piece of localized text: a neutral key that is always
 * sent, and optional female and male variants. Mail headers, bodies and templates embed it
 * wherever text is picked by key.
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
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LangKey")]
  public class LangKey : global::ProtoBuf.IExtensible
  {

    private int _neutral;
    /// <summary>
    /// IsRequired = true makes protobuf-net write neutral even when it is 0. A LangKey of {neutral
    /// 0, female 0, male 0} still sends tag 1 with 0, while the other two fields are dropped.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"neutral", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int neutral
    {
      get => _neutral;
      set => _neutral = value;
    }
    /// <summary>
    /// Not required and defaulting to 0, so a reader cannot tell a female key of 0 from one that
    /// was never set. The same holds for male below.
    /// </summary>
    private int _female = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"female", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int female
    {
      get => _female;
      set => _female = value;
    }
    private int _male = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"male", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int male
    {
      get => _male;
      set => _male = value;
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
