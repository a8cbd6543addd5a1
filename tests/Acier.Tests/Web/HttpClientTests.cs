/*
 * Exercises the mobile HTTP client against local servers. Most tests use the loopback server's
 * echo of method, path, body and running request count as their expected text. The tests cover the
 * four verbs, a delegate that hands completion to a callback dispatcher, the request timeout and
 * the expiring Cache with its start-failure path. Certificate pinning is tested against a small
 * TLS listener. For that test the file builds self-signed certificates and a pinset stream in the
 * store's binary layout. The pin registration is static, so that test hands it back to null in a
 * finally block.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using LORNEREX.Mobile.Net;
using LORNEREX.Mobile.Net.Http;
using Xunit;

namespace Acier.Tests.Web
{
    public class HttpClientTests
    {
        /// <summary>
        /// Text makes a request body from a string; Answer makes the empty payload passed alongside
        /// it, whose result is then read back through DataAsString.
        /// </summary>
        static StreamPayload Text(string text)
        {
            return new StreamPayload(new MemoryStream(Encoding.UTF8.GetBytes(text)), true);
        }

        static StreamPayload Answer()
        {
            return new StreamPayload(new MemoryStream(), false);
        }

        [Fact]
        public void EachVerbReachesTheServerWithItsPayload()
        {
            using LoopbackHttpServer server = new LoopbackHttpServer();
            HttpClient client = new HttpClient(new Uri(server.Url));

            // The echo is "METHOD path body count": an empty body gives two spaces, and StartsWith
            // skips the trailing count.
            Assert.StartsWith("GET /a  ", client.EndSend(client.BeginRead("a", null, Answer(), null)).DataAsString());
            Assert.StartsWith("POST /b new ", client.EndSend(client.BeginCreate("b", null, Text("new"), Answer(), null)).DataAsString());
            Assert.StartsWith("PUT /c changed ", client.EndSend(client.BeginUpdate("c", null, Text("changed"), Answer(), null)).DataAsString());
            HttpResult deleted = client.EndSend(client.BeginDelete("d", null, Answer(), null));
            Assert.True(deleted.Succeeded);
            Assert.StartsWith("DELETE /d  ", deleted.DataAsString());

            // An error status is a response, not a failure.
            HttpResult missing = client.EndSend(client.BeginRead("missing", null, Answer(), null));
            // A 404 comes back from EndSend with its status code and Succeeded false, rather than
            // as a thrown exception.
            Assert.Equal(HttpStatusCode.NotFound, missing.StatusCode);
            Assert.False(missing.Succeeded);
        }

        [Fact]
        public void DispatcherRunsTheCallbackWhenTheClientDelegateDispatchesAndReleasesItsState()
        {
            // The way SharedNetworkDataStore drives the client.
            using LoopbackHttpServer server = new LoopbackHttpServer();
            // No base URI here, so the request below passes the full URL.
            HttpClient client = new HttpClient();
            AsyncCallbackDispatcher dispatcher = new AsyncCallbackDispatcher();
            IHttpWebRequest completedRequest = null;
            // The delegate receives each completed request with its async result; it records the
            // request and hands the result to the dispatcher.
            client.SetDelegate(delegate(IHttpWebRequest request, IAsyncResult asyncResult)
            {
                completedRequest = request;
                dispatcher.Dispatch(asyncResult);
            });
            // The range modifier goes into the request chain; the loopback server ignores request
            // headers, so the echoed answer is unchanged.
            client.RequestModifierChain = new IHttpRequestModifier[] { new RangeModifier(0, 3) };
            string seen = null;
            ManualResetEventSlim done = new ManualResetEventSlim();
            AsyncCallback userCallback = delegate(IAsyncResult asyncResult)
            {
                seen = client.EndSend(asyncResult).DataAsString();
                done.Set();
            };
            AsyncCallback handler = delegate(IAsyncResult asyncResult)
            {
                // Release returns the user callback pushed with the handler and that callback is
                // invoked; the second Release returning null shows the entry is dropped after its
                // first release.
                dispatcher.Release(asyncResult)(asyncResult);
                Assert.Null(dispatcher.Release(asyncResult));
            };

            // PushCallback's result is what the client calls on completion, leading to handler,
            // then userCallback.
            client.BeginRead(server.Url + "x", null, Answer(), dispatcher.PushCallback(handler, userCallback));

            // Completion happens on another thread, so the test waits on the event, bounded at 5
            // s.
            Assert.True(done.Wait(5000));
            Assert.StartsWith("GET /x  ", seen);
            Assert.Equal(new Uri(server.Url + "x"), completedRequest.Resource);
        }

        [Fact]
        public void ARequestPastItsTimeoutFails()
        {
            using LoopbackHttpServer server = new LoopbackHttpServer();
            // 200 ms is far below the 2 s delay that /slow adds, so EndSend throws with the
            // Timeout status.
            HttpClient client = new HttpClient(new Uri(server.Url), requestTimeout: 200);

            MobileNetException failure = Assert.Throws<MobileNetException>(
                () => client.EndSend(client.BeginRead("slow", null, Answer(), null)));

            Assert.Equal(MobileNetException.EStatus.Timeout, failure.Status);
        }

        [Fact]
        public void CacheServesLiveContentAndFetchesAgainOnceExpired()
        {
            using LoopbackHttpServer server = new LoopbackHttpServer();
            HttpClient client = new HttpClient(new Uri(server.Url));
            Cache<string> cache = new Cache<string>(
                TimeSpan.FromMilliseconds(500),
                (callback, state, scheduler) => client.BeginSend("c", HttpVerb.GET, null, null, Answer(), callback, state, scheduler),
                asyncResult => new ContentTimeToLive<string>(client.EndSend(asyncResult).DataAsString()));

            // Time to live is 500 ms: the first get fetches request 1 and the immediate second get
            // is served from the cache.
            string first = cache.EndGet(cache.BeginGet(null, null));
            string hit = cache.EndGet(cache.BeginGet(null, null));
            Thread.Sleep(700);
            // 700 ms is past the 500 ms lifetime, so this get fetches again and sees count 2;
            // Requests == 2 proves the hit never reached the server.
            string expired = cache.EndGet(cache.BeginGet(null, null));

            Assert.Equal("GET /c  1", first);
            Assert.Equal(first, hit);
            Assert.Equal("GET /c  2", expired);
            Assert.Equal(2, server.Requests);
        }

        [Fact]
        public void AFetchThatThrowsAtItsStartFailsTheReadersAndIsStartedAgain()
        {
            // The start function throws before any request exists; starts counts how often the
            // cache tries it.
            int starts = 0;
            Cache<string> cache = new Cache<string>(
                TimeSpan.FromSeconds(30),
                (callback, state, scheduler) => { starts++; throw new IOException("no network"); },
                asyncResult => null);

            // The exception reaches the reader through EndGet rather than escaping BeginGet.
            Assert.Throws<IOException>(() => cache.EndGet(cache.BeginGet(null, null)));
            IAsyncResult second = cache.BeginGet(null, null);

            // A failed start is not kept: the second get starts again (starts == 2) and also
            // fails, within the 2 s bound.
            Assert.True(second.AsyncWaitHandle.WaitOne(2000));
            Assert.Throws<IOException>(() => cache.EndGet(second));
            Assert.Equal(2, starts);
        }

        [Fact]
        public void PinnedHostIsTrustedOnlyWithItsPinnedCertificate()
        {
            using X509Certificate2 serverCertificate = SelfSigned();
            using X509Certificate2 otherCertificate = SelfSigned();
            // Port 0 lets the system pick a free port; the client's URL is built from the port
            // actually bound.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Task.Run(() => ServeTls(listener, serverCertificate));
            HttpClient client = new HttpClient(new Uri("https://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port + "/"));
            try
            {
                CertificateValidator.Enregister(new HostPinsetStore(Pinset("127.0.0.1", serverCertificate)));
                Assert.Equal("ok", client.EndSend(client.BeginRead("p", null, Answer(), null)).DataAsString());

                // Second pinset: only a wildcard entry, pinned to a different certificate, so the
                // handshake is refused with TrustFailure.
                CertificateValidator.Enregister(new HostPinsetStore(Pinset("*.0.0.1", otherCertificate)));
                MobileNetException refused = Assert.Throws<MobileNetException>(
                    () => client.EndSend(client.BeginRead("p", null, Answer(), null)));
                Assert.Equal(MobileNetException.EStatus.TrustFailure, refused.Status);
            }
            finally
            {
                // The finally runs whether or not an assertion throws, so the validator is always
                // handed null and the listener always stopped.
                CertificateValidator.Enregister(null);
                listener.Stop();
            }
        }

        /// <summary>
        /// Valid from a day before to a day after now, so small clock differences do not matter;
        /// the loopback IP address is added so the name the client connects to matches.
        /// </summary>
        static X509Certificate2 SelfSigned()
        {
            using RSA key = RSA.Create(2048);
            CertificateRequest request = new CertificateRequest("CN=127.0.0.1", key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
            SubjectAlternativeNameBuilder names = new SubjectAlternativeNameBuilder();
            names.AddIpAddress(IPAddress.Loopback);
            request.CertificateExtensions.Add(names.Build());
            using X509Certificate2 certificate = request.CreateSelfSigned(DateTimeOffset.Now.AddDays(-1), DateTimeOffset.Now.AddDays(1));
            // Round-tripping through PFX returns a certificate that carries its private key, as
            // SslStream needs on the server side.
            return X509CertificateLoader.LoadPkcs12(certificate.Export(X509ContentType.Pfx), null);
        }

        /// <summary>
        /// The layout written is: the magic as one little-endian int, version byte 1, explicit-host
        /// count, explicit entries, wildcard-host count, then wildcard entries.
        /// </summary>
        static MemoryStream Pinset(string host, X509Certificate2 certificate)
        {
            // HostPinsetStore's format: "HPS\0", version 1, the explicit hosts, then the wildcard hosts.
            bool wildcard = host.StartsWith("*.");
            MemoryStream stream = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(stream);
            writer.Write('H' | ('P' << 8) | ('S' << 16));
            writer.Write((byte)1);
            writer.Write(wildcard ? 0 : 1);
            for (int part = 0; part < 2; ++part)
            {
                if (part == 1)
                {
                    writer.Write(wildcard ? 1 : 0);
                }
                if (wildcard == (part == 1))
                {
                    byte[] der = certificate.Export(X509ContentType.Cert);
                    writer.Write(host);
                    writer.Write(1);
                    writer.Write(der.Length);
                    writer.Write(der);
                }
            }
            // The stream is rewound so the store reads it from the start.
            stream.Position = 0;
            return stream;
        }

        /// <summary>
        /// Serves connections until Stop makes the accept throw. Each request's header lines are
        /// read up to the blank line, then a fixed 200 "ok" answer is sent. Errors within one
        /// connection, such as the handshake the pinned client refuses, are swallowed so the loop
        /// keeps accepting.
        /// </summary>
        static async Task ServeTls(TcpListener listener, X509Certificate2 certificate)
        {
            while (true)
            {
                TcpClient connection;
                try
                {
                    connection = await listener.AcceptTcpClientAsync();
                }
                catch (Exception)
                {
                    return;
                }
                using (connection)
                using (SslStream tls = new SslStream(connection.GetStream()))
                {
                    try
                    {
                        await tls.AuthenticateAsServerAsync(certificate);
                        StreamReader reader = new StreamReader(tls);
                        while (!string.IsNullOrEmpty(await reader.ReadLineAsync()))
                        {
                        }
                        byte[] answer = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: 2\r\nConnection: close\r\n\r\nok");
                        await tls.WriteAsync(answer, 0, answer.Length);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }
    }
}
