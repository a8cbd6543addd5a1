/*
 * Protobuf-net response wrapping one ShopTable at tag 1; GetStaticsResponse carries the same type
 * as both shopTable and hcShopTable.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace AcierProtocol
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="GetProductIdentifierResponse")]
	public partial class GetProductIdentifierResponse : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Stays null when the field is absent from the message, since null is the declared default
		/// and is never serialized.
		/// </summary>
		private ShopTable _shopTable;
		private global::ProtoBuf.IExtension extensionObject;
		public GetProductIdentifierResponse()
		{
		}
		[global::ProtoBuf.ProtoMember(1, IsRequired=false, Name="shopTable", DataFormat=global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
		public ShopTable shopTable
		{
			get { return _shopTable; }
			set
			{
				_shopTable = value;
			}
		}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
