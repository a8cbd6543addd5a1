/*
 * Holds a session token string, an expiry count and a creation time, which are written out as JSON
 * through an anonymous object.
 */
using Newtonsoft.Json;

namespace Assets.Scripts.Network.Model
{
    public class SessionToken : IJsonExternizable
    {
        private string m_token;
        private int m_expires;
        private double m_created;

        public SessionToken()
        { }

        public SessionToken(string _token, int _expires)
        { }

        protected string Token { get { return m_token; } private set { m_token = value; } }

        protected int Expires { get { return m_expires; } private set { m_expires = value; } }

        protected double Created { get { return m_created; } private set { m_created = value; } }

        public void ReadExternal(string _data)
        {
        }

        public void WriteExternal(out string _data)
        {
            // The anonymous object exposes the protected properties, which Json.NET skips on this
            // type, under the names Token, Expires and Created.
            _data = JsonConvert.SerializeObject(new { Token, Expires, Created });
        }
    }
}
