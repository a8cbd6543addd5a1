/*
 * Protobuf-net message carrying one optional flag, field 1, for a friends-list request; any fields
 * with unknown tags read from the wire are kept in the extension object.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace AcierProtocol
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="GetMyFriendsRequest")]
	public partial class GetMyFriendsRequest : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Must match DefaultValue(true): true is never written, so a reader gets true back only
		/// through this initializer.
		/// </summary>
		private bool _useCached = true;
		private global::ProtoBuf.IExtension extensionObject;
		public GetMyFriendsRequest()
		{
		}
		[global::ProtoBuf.ProtoMember(1, IsRequired=false, Name="useCached", DataFormat=global::ProtoBuf.DataFormat.Default), DefaultValue(true)]
		public bool useCached
		{
			get { return _useCached; }
			set
			{
				_useCached = value;
			}
		}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
