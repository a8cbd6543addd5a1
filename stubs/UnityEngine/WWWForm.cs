// Stand-in for Unity's UnityEngine.WWWForm: a URL-encoded form, or multipart when binary data is added.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace UnityEngine
{
    public sealed class WWWForm
    {
        private readonly List<KeyValuePair<string, string>> m_fields = new List<KeyValuePair<string, string>>();
        private readonly List<(string Name, byte[] Data, string FileName, string MimeType)> m_files = new List<(string, byte[], string, string)>();
        /// <summary>
        /// The boundary is a fixed string in this stub, whereas Unity generates a random boundary
        /// for each form.
        /// </summary>
        private const string Boundary = "----AcierFormBoundary";

        public void AddField(string fieldName, string value) { m_fields.Add(new KeyValuePair<string, string>(fieldName, value ?? string.Empty)); }
        /// <summary>
        /// This stub ignores the encoding argument and always writes the value as UTF-8, whereas
        /// Unity encodes the value with the given encoding.
        /// </summary>
        public void AddField(string fieldName, string value, Encoding e) { AddField(fieldName, value); }
        public void AddField(string fieldName, int i) { AddField(fieldName, i.ToString()); }

        public void AddBinaryData(string fieldName, byte[] contents, string fileName = null, string mimeType = null)
        {
            m_files.Add((fieldName, contents, fileName ?? fieldName + ".dat", mimeType ?? "application/octet-stream"));
        }

        public Dictionary<string, string> headers
        {
            get
            {
                return new Dictionary<string, string>
                {
                    { "Content-Type", m_files.Count == 0 ? "application/x-www-form-urlencoded" : "multipart/form-data; boundary=\"" + Boundary + "\"" }
                };
            }
        }

        public byte[] data
        {
            get
            {
                if (m_files.Count == 0)
                {
                    return Encoding.UTF8.GetBytes(string.Join("&", m_fields.Select(f => WWW.EscapeURL(f.Key) + "=" + WWW.EscapeURL(f.Value))));
                }
                var ms = new MemoryStream();
                void Write(string s) { byte[] b = Encoding.UTF8.GetBytes(s); ms.Write(b, 0, b.Length); }
                foreach (var f in m_fields)
                {
                    Write("--" + Boundary + "\r\nContent-Disposition: form-data; name=\"" + f.Key + "\"\r\n\r\n" + f.Value + "\r\n");
                }
                foreach (var f in m_files)
                {
                    Write("--" + Boundary + "\r\nContent-Disposition: form-data; name=\"" + f.Name + "\"; filename=\"" + f.FileName + "\"\r\nContent-Type: " + f.MimeType + "\r\n\r\n");
                    ms.Write(f.Data, 0, f.Data.Length);
                    Write("\r\n");
                }
                Write("--" + Boundary + "--\r\n");
                return ms.ToArray();
            }
        }
    }
}
