/*
 * Protobuf-net request with two optional fields, a version string at tag 1 and a shop portal enum
 * at tag 2, each omitted from the wire when it equals its default.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace AcierProtocol
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="GetStaticsRequest")]
	public partial class GetStaticsRequest : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// These initializers repeat the DefaultValue attributes; if they ever differed, a value
		/// equal to the attribute would be dropped on write and then come back as the initializer
		/// on read.
		/// </summary>
		private string _staticsVersion = "";
		private EShopPortal _shopPortalId = EShopPortal.All;
		private global::ProtoBuf.IExtension extensionObject;
		public GetStaticsRequest()
		{
		}
		[global::ProtoBuf.ProtoMember(1, IsRequired=false, Name="staticsVersion", DataFormat=global::ProtoBuf.DataFormat.Default), DefaultValue("")]
		public string staticsVersion
		{
			get { return _staticsVersion; }
			set
			{
				_staticsVersion = value;
			}
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired=false, Name="shopPortalId", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(EShopPortal.All)]
		public EShopPortal shopPortalId
		{
			get { return _shopPortalId; }
			set
			{
				_shopPortalId = value;
			}
		}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
