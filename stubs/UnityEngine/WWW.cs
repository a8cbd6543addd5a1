// Stand-in for Unity's UnityEngine.WWW: file:// URLs are read at once; http(s):// URLs are fetched with
// HttpClient, only from this machine (127.0.0.1, localhost, ::1) - any other host answers an error.
// A coroutine can yield it until isDone.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWW : CustomYieldInstruction, IDisposable
    {
        private static readonly HttpClient s_client = new HttpClient { Timeout = TimeSpan.FromSeconds(60) };
        private readonly Task m_task;
        private byte[] m_bytes = new byte[0];
        private string m_error;
        private AssetBundle m_assetBundle;

        public WWW(string url) : this(url, null, null)
        {
        }

        public WWW(string url, WWWForm form) : this(url, form.data, form.headers)
        {
        }

        public WWW(string url, byte[] postData) : this(url, postData, null)
        {
        }

        public WWW(string url, byte[] postData, Dictionary<string, string> headers) : this(url, postData, headers, null)
        {
        }

        private WWW(string url, byte[] postData, Dictionary<string, string> headers, Func<byte[], byte[]> onDownloaded)
        {
            this.url = url;
            responseHeaders = new Dictionary<string, string>();
            m_onDownloaded = onDownloaded;
            m_task = Start(url, postData, headers);
        }

        private readonly Func<byte[], byte[]> m_onDownloaded;

        public string url { get; private set; }
        public bool isDone { get { return m_task.IsCompleted; } }
        /// <summary>
        /// Jumps from 0 to 1 only on completion here, and bytesDownloaded likewise stays 0 until
        /// done, while Unity reports fractional progress during the download.
        /// </summary>
        public float progress { get { return isDone ? 1f : 0f; } }
        public float uploadProgress { get { return isDone ? 1f : 0f; } }
        public int bytesDownloaded { get { return isDone ? m_bytes.Length : 0; } }
        public int size { get { return bytesDownloaded; } }
        public Dictionary<string, string> responseHeaders { get; private set; }
        public ThreadPriority threadPriority { get; set; }
        public override bool keepWaiting { get { return !isDone; } }

        public string error
        {
            get { return isDone ? m_error : null; }
        }

        public byte[] bytes
        {
            get { return isDone ? m_bytes : new byte[0]; }
        }

        public string text
        {
            get
            {
                if (!isDone)
                {
                    return string.Empty;
                }
                int skip = m_bytes.Length >= 3 && m_bytes[0] == 0xEF && m_bytes[1] == 0xBB && m_bytes[2] == 0xBF ? 3 : 0;
                return Encoding.UTF8.GetString(m_bytes, skip, m_bytes.Length - skip);
            }
        }

        public AssetBundle assetBundle
        {
            get
            {
                if (m_assetBundle == null && isDone && m_error == null)
                {
                    m_assetBundle = AssetBundle.LoadFromMemory(m_bytes);
                }
                return m_assetBundle;
            }
        }

        public Texture2D texture
        {
            get
            {
                var t = new Texture2D(2, 2);
                t.LoadImage(bytes);
                return t;
            }
        }

        /// <summary>
        /// Returns the same readable texture as texture, while Unity's textureNonReadable is not
        /// readable.
        /// </summary>
        public Texture2D textureNonReadable { get { return texture; } }

        public AudioClip audioClip { get { return GetAudioClip(true); } }

        public AudioClip GetAudioClip(bool threeD, bool stream = false, AudioType audioType = AudioType.UNKNOWN)
        {
            // threeD, stream and audioType are ignored here, while Unity uses audioType to choose
            // the decoder.
            return AudioClip.FromBytes(Path.GetFileNameWithoutExtension(url), bytes);
        }

        public void LoadImageIntoTexture(Texture2D tex)
        {
            tex.LoadImage(bytes);
        }

        /// <summary>
        /// Empty here, so a running request goes on and nothing is released, whereas Unity's
        /// Dispose aborts the download.
        /// </summary>
        public void Dispose()
        {
        }

        private async Task Start(string address, byte[] postData, Dictionary<string, string> headers)
        {
            try
            {
                Uri uri;
                if (!Uri.TryCreate(address, UriKind.Absolute, out uri))
                {
                    m_error = "<url> malformed";
                    return;
                }
                if (uri.IsFile)
                {
                    if (File.Exists(uri.LocalPath))
                    {
                        m_bytes = File.ReadAllBytes(uri.LocalPath);
                    }
                    else
                    {
                        m_error = "Couldn't open file " + uri.LocalPath;
                    }
                    return;
                }
                if (uri.Scheme != "http" && uri.Scheme != "https")
                {
                    m_error = "Unsupported URL";
                    return;
                }
                if (!uri.IsLoopback)
                {
                    m_error = "Couldn't resolve host '" + uri.Host + "'";
                    return;
                }
                var request = new HttpRequestMessage(postData != null ? HttpMethod.Post : HttpMethod.Get, uri);
                if (postData != null)
                {
                    request.Content = new ByteArrayContent(postData);
                }
                if (headers != null)
                {
                    foreach (var h in headers)
                    {
                        if (!request.Headers.TryAddWithoutValidation(h.Key, h.Value) && request.Content != null)
                        {
                            request.Content.Headers.Remove(h.Key);
                            request.Content.Headers.TryAddWithoutValidation(h.Key, h.Value);
                        }
                    }
                }
                using (HttpResponseMessage response = await s_client.SendAsync(request).ConfigureAwait(false))
                {
                    m_bytes = await response.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
                    var heads = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                    heads["STATUS"] = "HTTP/1.1 " + (int)response.StatusCode + " " + response.ReasonPhrase;
                    foreach (var h in response.Headers.Concat(response.Content.Headers))
                    {
                        heads[h.Key.ToUpperInvariant()] = string.Join(", ", h.Value);
                    }
                    responseHeaders = heads;
                    if (!response.IsSuccessStatusCode)
                    {
                        m_error = (int)response.StatusCode + " " + response.ReasonPhrase;
                    }
                    else if (m_onDownloaded != null)
                    {
                        m_bytes = m_onDownloaded(m_bytes);
                    }
                }
            }
            catch (Exception e) when (e is HttpRequestException || e is TaskCanceledException || e is IOException)
            {
                m_error = e.Message;
            }
        }

        /// <summary>As WWW(url), but the download is kept in Caching under (url, version) and read from
        /// there the next time.</summary>
        public static WWW LoadFromCacheOrDownload(string url, int version)
        {
            return LoadFromCacheOrDownload(url, version, 0u);
        }

        /// <summary>
        /// crc is never checked here, while Unity rejects a downloaded asset bundle whose CRC does
        /// not match.
        /// </summary>
        public static WWW LoadFromCacheOrDownload(string url, int version, uint crc)
        {
            string cached = Caching.PathFor(url, version);
            if (Caching.enabled && File.Exists(cached))
            {
                return new WWW(new Uri(cached).AbsoluteUri) { url = url };
            }
            return new WWW(url, null, null, data =>
            {
                if (Caching.enabled)
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(cached));
                    File.WriteAllBytes(cached, data);
                }
                return data;
            });
        }

        public static string EscapeURL(string s)
        {
            return Uri.EscapeDataString(s ?? string.Empty).Replace("%20", "+");
        }

        /// <summary>
        /// The encoding is ignored and text is always escaped as UTF-8, where Unity uses the
        /// encoding given.
        /// </summary>
        public static string EscapeURL(string s, Encoding e)
        {
            return EscapeURL(s);
        }

        public static string UnEscapeURL(string s)
        {
            return Uri.UnescapeDataString((s ?? string.Empty).Replace("+", " "));
        }

        public static string UnEscapeURL(string s, Encoding e)
        {
            return UnEscapeURL(s);
        }
    }
}
