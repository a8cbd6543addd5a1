using System;
using System.ComponentModel;
using ProtoBuf;

namespace AcierProtocol
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="GetMyFriendsRequest")]
	public class GetMyFriendsRequest : global::ProtoBuf.IExtensible
	{
		private bool _useCached;
		private global::ProtoBuf.IExtension extensionObject;
		public GetMyFriendsRequest()
		{
		}
		[global::ProtoBuf.ProtoMember(1, IsRequired=false, Name="useCached", DataFormat=global::ProtoBuf.DataFormat.Default), DefaultValue(true)]
		public bool useCached
		{
			set
			{
			}
		}
	}
}
