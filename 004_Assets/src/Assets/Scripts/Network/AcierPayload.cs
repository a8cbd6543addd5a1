/*
 * Carries one AcierProtocol request for a network call. Serialize writes it with a serializer
 * shared by all payloads, Generate reads an AcierProtocol.Response back from a stream into
 * response, and ContentType reports protobuf.
 */
using System;
using System.IO;
using LORNEREX.Mobile.Net;
using UnityEngine;

using LORNEREX.Serialization;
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
            m_request = acierRequest;
        }

        public void Serialize(Stream destination)
        {
            g_serializer.Serialize(destination, m_request);
        }

        public void Generate(Stream source)
        {
            // The deserialized object is cast to Response, so any other type throws
            // InvalidCastException here.
            response = (AcierProtocol.Response)g_serializer.Deserialize(source, null, typeof(AcierProtocol.Response));
        }

        public string ContentType
        {
            get { return m_contentType; }
            private set { }
        }

        public AcierProtocol.Response response { get; private set; }
    }
}
