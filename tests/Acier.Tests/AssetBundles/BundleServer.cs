using System;
using System.Collections.Concurrent;
using System.Net;
using System.Threading.Tasks;
using Acier.Tests.Web;

namespace Acier.Tests.AssetBundles
{
    /// <summary>
    /// Serves the files put in it on 127.0.0.1 and a free port (404 for the others), after their delay,
    /// and counts the requests for each path.
    /// </summary>
    sealed class BundleServer : IDisposable
    {
        readonly HttpListener m_listener = new HttpListener();

        public BundleServer()
        {
            Url = "http://127.0.0.1:" + LoopbackHttpServer.FreePort() + "/bundles/";
            m_listener.Prefixes.Add(Url);
            m_listener.Start();
            Task.Run(Serve);
        }

        public string Url { get; }
        public ConcurrentDictionary<string, byte[]> Files { get; } = new ConcurrentDictionary<string, byte[]>();
        public ConcurrentDictionary<string, int> Delays { get; } = new ConcurrentDictionary<string, int>();
        public ConcurrentDictionary<string, int> Hits { get; } = new ConcurrentDictionary<string, int>();

        public int HitsOf(string _file)
        {
            return Hits.TryGetValue(_file, out int hits) ? hits : 0;
        }

        async Task Serve()
        {
            while (m_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = await m_listener.GetContextAsync();
                }
                catch (Exception)
                {
                    return;
                }
                _ = Task.Run(async () =>
                {
                    string file = context.Request.Url.AbsolutePath.Substring("/bundles/".Length);
                    Hits.AddOrUpdate(file, 1, (_, n) => n + 1);
                    await Task.Delay(Delays.TryGetValue(file, out int delay) ? delay : 0);
                    try
                    {
                        if (Files.TryGetValue(file, out byte[] data))
                        {
                            context.Response.OutputStream.Write(data, 0, data.Length);
                        }
                        else
                        {
                            context.Response.StatusCode = 404;
                        }
                        context.Response.Close();
                    }
                    catch (Exception)
                    {
                    }
                });
            }
        }

        public void Dispose()
        {
            m_listener.Close();
        }
    }
}
