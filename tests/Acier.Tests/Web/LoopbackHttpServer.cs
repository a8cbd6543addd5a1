using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace Acier.Tests.Web
{
    /// <summary>
    /// An HttpListener on 127.0.0.1 and a free port. It answers "METHOD path body" and counts requests;
    /// /slow answers after two seconds, /missing answers 404.
    /// </summary>
    sealed class LoopbackHttpServer : IDisposable
    {
        readonly HttpListener m_listener = new HttpListener();
        /// <summary>
        /// Counts requests across concurrent answer tasks, so it is only changed through
        /// Interlocked.
        /// </summary>
        int m_requests;

        readonly Func<HttpListenerContext, Task> m_answer;

        public LoopbackHttpServer() : this("/", null)
        {
        }

        /// <summary>A listener under the path whose requests the given function answers (each on its own task).</summary>
        public LoopbackHttpServer(string _path, Func<HttpListenerContext, Task> _answer)
        {
            // Without a custom function the echo answer below is used.
            m_answer = _answer ?? Answer;
            Url = "http://127.0.0.1:" + FreePort() + _path;
            m_listener.Prefixes.Add(Url);
            m_listener.Start();
            Task.Run(Serve);
        }

        public string Url { get; }

        public int Requests => m_requests;

        /// <summary>
        /// Binds port 0 so the system picks a free port, reads it back, then releases it for the
        /// caller to bind.
        /// </summary>
        public static int FreePort()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        async Task Serve()
        {
            while (m_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    // Close makes this wait throw, which ends the loop.
                    context = await m_listener.GetContextAsync();
                }
                catch (Exception)
                {
                    return;
                }
                // Each request runs on its own task, so a /slow answer does not hold up the
                // others; its exceptions are dropped so one bad request cannot stop the server.
                _ = Task.Run(async () =>
                {
                    try
                    {
                        await m_answer(context);
                    }
                    catch (Exception)
                    {
                    }
                });
            }
        }

        async Task Answer(HttpListenerContext context)
        {
            // The count is raised before the reply is built, so the first request reports 1.
            Interlocked.Increment(ref m_requests);
            string body = new StreamReader(context.Request.InputStream).ReadToEnd();
            string path = context.Request.Url.AbsolutePath;
            if (path == "/slow")
            {
                await Task.Delay(2000);
            }
            context.Response.StatusCode = path == "/missing" ? 404 : 200;
            // Example: a first POST to /b with body "new" answers "POST /b new 1".
            byte[] answer = Encoding.UTF8.GetBytes(context.Request.HttpMethod + " " + path + " " + body + " " + m_requests);
            context.Response.OutputStream.Write(answer, 0, answer.Length);
            // Closing the response sends it and ends the exchange.
            context.Response.Close();
        }

        public void Dispose()
        {
            m_listener.Close();
        }
    }
}
