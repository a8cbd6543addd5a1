/*
 * A protobuf message naming an in-app product on a store platform. Both fields are optional and
 * default to IOS and the empty string. Fields that this class does not know are kept in the
 * extension object.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace AcierProtocol
{
	/// <summary>The in-app product that sells a shop bundle on one store platform.</summary>
	[Serializable, ProtoContract(Name=@"ProductInfo")]
	public class ProductInfo : IExtensible
	{
		private EProductPlatform _platform = EProductPlatform.IOS;
		[ProtoMember(1, IsRequired=false, Name=@"platform", DataFormat=DataFormat.TwosComplement), DefaultValue(EProductPlatform.IOS)]
		public EProductPlatform Platform
		{
			get { return _platform; }
			set { _platform = value; }
		}

		private string _prodId = "";
		[ProtoMember(2, IsRequired=false, Name=@"prodId", DataFormat=DataFormat.Default), DefaultValue("")]
		public string ProdId
		{
			get { return _prodId; }
			set { _prodId = value; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			// Makes the extension store on first use when createIfMissing is true, so fields read
			// from the wire that this class does not know are written again on serializing.
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
