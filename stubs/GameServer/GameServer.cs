// Stand-in for the game server: an HttpListener on 127.0.0.1. It checks the client's Basic authentication and
// X-Acier-ClientSignature the way the client signs, reads the protobuf Request envelope, answers from GameState and
// signs its Response with X-Acier-ServerSignature.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using AcierProtocol;
using Assets.Scripts.Network;
using LORNEREX.Mobile.Net.Http;
using LORNEREX.Mobile.Security;
using ProtoBuf;

namespace GameServer
{
    public sealed class GameServer : IDisposable
    {
        public const string Secret = "HMAC_SECRET_PLACEHOLDER";
        public const string ApiPath = "acier/v1/api";

        private readonly HttpListener m_listener = new HttpListener();
        private readonly HMACSignatureGenerator m_signer = new HMACSignatureGenerator(Secret);
        private readonly ComputeHMACSignatureVerifier m_verifier =
            new ComputeHMACSignatureVerifier(Encoding.UTF8.GetBytes(Secret), ByteArrayUtil.Equals);
        private readonly HashSet<string> m_answeredRequestTokens = new HashSet<string>();
        private readonly Queue<int> m_failures = new Queue<int>();

        public GameServer(int _port)
        {
            Url = "http://127.0.0.1:" + _port + "/";
            State = new GameState(ApiUrl, Url + "cdn/");
            m_listener.Prefixes.Add(Url);
            m_listener.Start();
            new Thread(Listen) { IsBackground = true, Name = "GameServer" }.Start();
        }

        public string Url { get; private set; }

        /// <summary>Where the client sends its requests (its ACIER_SERVER_URL setting).</summary>
        public string ApiUrl { get { return Url + ApiPath; } }

        public GameState State { get; private set; }

        /// <summary>Requests answered so far.</summary>
        public int Requests { get; private set; }

        /// <summary>
        /// The next requests are rejected with this HTTP status (as StatusCode names them: 409, 429, 500, 501...).
        /// </summary>
        public void FailNext(int _status, int _count = 1)
        {
            lock (m_failures)
            {
                for (int i = 0; i < _count; i++)
                {
                    m_failures.Enqueue(_status);
                }
            }
        }

        public void Dispose()
        {
            m_listener.Close();
        }

        private void Listen()
        {
            while (m_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = m_listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                ThreadPool.QueueUserWorkItem(_ => Answer(context));
            }
        }

        private void Answer(HttpListenerContext _context)
        {
            try
            {
                MemoryStream body = new MemoryStream();
                _context.Request.InputStream.CopyTo(body);
                int status;
                Response response = Handle(_context.Request, body.ToArray(), out status);
                MemoryStream answer = new MemoryStream();
                if (null != response)
                {
                    Serializer.Serialize(answer, response);
                }
                byte[] payload = answer.ToArray();
                _context.Response.StatusCode = status;
                _context.Response.ContentType = "application/x-protobuf";
                _context.Response.Headers["X-Acier-ServerSignature"] =
                    m_signer.Generate(VerifySignatureHeader.SignedContent(Encoding.UTF8.GetBytes, (HttpStatusCode)status, payload));
                _context.Response.OutputStream.Write(payload, 0, payload.Length);
            }
            catch (ObjectDisposedException)
            {
                // the stand-in stopped while answering: the connection is gone
            }
            catch (Exception exception)
            {
                Console.Error.WriteLine("GameServer: " + exception);
                try
                {
                    _context.Response.StatusCode = (int)StatusCode.UNRECOVERABLE;
                }
                catch (ObjectDisposedException)
                {
                    // note: the stand-in was stopped while it answered; the answer is dropped
                }
            }
            finally
            {
                try
                {
                    _context.Response.Close();
                }
                catch (ObjectDisposedException)
                {
                }
            }
        }

        private Response Handle(HttpListenerRequest _request, byte[] _body, out int _status)
        {
            // Counts every request that arrives, the reachability GETs and refused ones included.
            Requests++;
            _status = 200;
            if ("GET" == _request.HttpMethod)
            {
                // Reachability check (NetworkMonitor).
                return null;
            }
            string authorization = _request.Headers["Authorization"];
            string signature = _request.Headers["X-Acier-ClientSignature"];
            byte[] signed = AddSignatureHeader.SignedContent(Encoding.UTF8.GetBytes, _request.HttpMethod, _request.Url, _body);
            if (null == authorization || !authorization.StartsWith("Basic ") || null == signature || !m_verifier.Verify(signed, signature))
            {
                _status = 401;
                return null;
            }
            Request request = Serializer.Deserialize<Request>(new MemoryStream(_body));
            lock (m_failures)
            {
                if (m_failures.Count > 0)
                {
                    // Queued failures are used up in order, one per request that passes the
                    // signature check. They come ahead of the duplicate check, so a failed
                    // request's token is not recorded and a retry with the same token is answered.
                    _status = m_failures.Dequeue();
                    return null;
                }
            }
            lock (m_answeredRequestTokens)
            {
                // A token seen before gets 409 even when its first answer was an error or 501. A
                // request without a token is never taken for a duplicate.
                if (!string.IsNullOrEmpty(request.requestToken) && !m_answeredRequestTokens.Add(request.requestToken))
                {
                    _status = (int)StatusCode.DUPLICATE_REQUEST;
                    return null;
                }
            }
            Response response;
            lock (State)
            {
                response = State.Answer(request);
            }
            if (null == response)
            {
                _status = (int)StatusCode.NOT_IMPLEMENTED;
                return null;
            }
            if (null != response.error)
            {
                // a refused request: the error in the Response, under the status of an error that retrying cannot mend
                _status = (int)StatusCode.UNRECOVERABLE;
            }
            response.requestToken = request.requestToken;
            return response;
        }
    }
}
