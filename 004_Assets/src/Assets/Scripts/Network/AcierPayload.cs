using System;
using System.IO;
using LORNEREX.Mobile.Net;
using Console = DebugConsole.Console;
using UnityEngine;

using LORNEREX.Serialization;
using Assets.Scripts.Mission.Utilities;
using SharedBaseLib.Core;

namespace Assets.Scripts.Network
{
    internal class AcierPayload : IPayload
    {
        private const string m_contentType = "application/x-protobuf";
        private static readonly AcierProtocolSerializer g_serializer = new AcierProtocolSerializer();
        
        private readonly AcierProtocol.Request m_request;

        public AcierPayload()
        {
           
        }

        public AcierPayload(AcierProtocol.Request acierRequest)
        {
          
        }

        public void Serialize(Stream destination)
        {
           
        }

        public void Generate(Stream source)
        {
           
        }

        public string ContentType
        {
            get { return m_contentType; }
            private set { }
        }

        public AcierProtocol.Response response { get; private set; }
    }
}
