/*
 * Answers each request under /bundles/ from dictionaries keyed by the path after that prefix.
 * Answer first bumps Hits, then waits out the path's entry in Delays, then writes the bytes from
 * Files or sets a 404. HitsOf reads the counts back.
 */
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
        readonly LoopbackHttpServer m_server;

        public BundleServer()
        {
            m_server = new LoopbackHttpServer("/bundles/", Answer);
        }

        public string Url => m_server.Url;
        public ConcurrentDictionary<string, byte[]> Files { get; } = new ConcurrentDictionary<string, byte[]>();
        public ConcurrentDictionary<string, int> Delays { get; } = new ConcurrentDictionary<string, int>();
        public ConcurrentDictionary<string, int> Hits { get; } = new ConcurrentDictionary<string, int>();

        public int HitsOf(string _file)
        {
            // A path that was never requested gives 0 instead of throwing as the dictionary's
            // indexer would.
            return Hits.TryGetValue(_file, out int hits) ? hits : 0;
        }

        async Task Answer(HttpListenerContext context)
        {
            // For a request to /bundles/a/b.bin the key is "a/b.bin".
            string file = context.Request.Url.AbsolutePath.Substring("/bundles/".Length);
            // The hit is counted before the delay and the lookup, so a request that is still
            // waiting, or one that ends in 404, is already counted.
            Hits.AddOrUpdate(file, 1, (_, n) => n + 1);
            // A path with no entry in Delays waits 0 ms. Files is read only after the wait, so a
            // file added in the meantime is still served.
            await Task.Delay(Delays.TryGetValue(file, out int delay) ? delay : 0);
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

        public void Dispose()
        {
            m_server.Dispose();
        }
    }
}
