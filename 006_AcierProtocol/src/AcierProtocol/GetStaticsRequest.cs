using System;
using System.ComponentModel;
using ProtoBuf;

namespace AcierProtocol
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="GetStaticsRequest")]
	public class GetStaticsRequest : global::ProtoBuf.IExtensible
	{
		private string _staticsVersion;
		private EShopPortal _shopPortalId;
		private global::ProtoBuf.IExtension extensionObject;
		public GetStaticsRequest()
		{
		}
		[global::ProtoBuf.ProtoMember(1, IsRequired=false, Name="staticsVersion", DataFormat=global::ProtoBuf.DataFormat.Default), DefaultValue("")]
		public string staticsVersion
		{
			set
			{
			}
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired=false, Name="shopPortalId", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(EShopPortal.All)]
		public EShopPortal shopPortalId
		{
			set
			{
			}
		}
	}
}
