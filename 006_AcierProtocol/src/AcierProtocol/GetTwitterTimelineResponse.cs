/*
 * Protobuf-net response wrapping one nested TwitterFeed message at tag 1, with fields under
 * unknown tags kept in the extension object.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace AcierProtocol
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="GetTwitterTimelineResponse")]
	public partial class GetTwitterTimelineResponse : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Null when the sender omits the feed; protobuf-net does not create an empty TwitterFeed
		/// for a missing field.
		/// </summary>
		private TwitterFeed _twitterFeed;
		private global::ProtoBuf.IExtension extensionObject;
		public GetTwitterTimelineResponse()
		{
		}
		[global::ProtoBuf.ProtoMember(1, IsRequired=false, Name="twitterFeed", DataFormat=global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
		public TwitterFeed twitterFeed
		{
			get { return _twitterFeed; }
			set
			{
				_twitterFeed = value;
			}
		}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
