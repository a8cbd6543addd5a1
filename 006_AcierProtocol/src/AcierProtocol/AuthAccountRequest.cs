/*
 * Carries a login request as a protobuf-net message. Username and password strings travel under
 * tags 1 and 2, and optional nested device and app tracking messages travel under tags 3 and 4.
 * Empty strings and null nested messages are left off the wire. Fields with unrecognised tags are
 * held in the extension store so they round-trip.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace AcierProtocol
{
  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"AuthAccountRequest")]
  public partial class AuthAccountRequest : global::ProtoBuf.IExtensible
  {
    public AuthAccountRequest() {}
    
    /// <summary>
    /// Setting either null or "" leaves field 1 unwritten. The reader then keeps the ""
    /// initializer, so a username sent as null arrives as an empty string. The same holds for
    /// password under tag 2.
    /// </summary>
    private string _username = "";
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"username", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string username
    {
      get { return _username; }
      set { _username = value; }
    }
    private string _password = "";
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"password", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string password
    {
      get { return _password; }
      set { _password = value; }
    }
    /// <summary>
    /// Stays null unless set. A null value writes no tag 3, and the receiver's property then stays
    /// null, so readers must check it before use. The same holds for trackingAppInfo under tag 4.
    /// </summary>
    private AcierProtocol.TrackingDeviceInfo _trackingDeviceInfo = default(AcierProtocol.TrackingDeviceInfo);
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"trackingDeviceInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public AcierProtocol.TrackingDeviceInfo trackingDeviceInfo
    {
      get { return _trackingDeviceInfo; }
      set { _trackingDeviceInfo = value; }
    }
    private AcierProtocol.TrackingAppInfo _trackingAppInfo = default(AcierProtocol.TrackingAppInfo);
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"trackingAppInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public AcierProtocol.TrackingAppInfo trackingAppInfo
    {
      get { return _trackingAppInfo; }
      set { _trackingAppInfo = value; }
    }

    private ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
