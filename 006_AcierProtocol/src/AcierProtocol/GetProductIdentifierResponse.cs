using System;
using System.ComponentModel;
using ProtoBuf;

namespace AcierProtocol
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="GetProductIdentifierResponse")]
	public class GetProductIdentifierResponse : global::ProtoBuf.IExtensible
	{
		private ShopTable _shopTable;
		private global::ProtoBuf.IExtension extensionObject;
		public GetProductIdentifierResponse()
		{
		}
		[global::ProtoBuf.ProtoMember(1, IsRequired=false, Name="shopTable", DataFormat=global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
		public ShopTable shopTable
		{
			set
			{
			}
		}
	}
}
