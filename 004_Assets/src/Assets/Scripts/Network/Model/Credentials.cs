/*
 * Holds a username and password that are written out as JSON for storage. Reading them back
 * through ReadExternal is refused, so the saved JSON is rebuilt with JsonConvert and the public
 * setters instead.
 */
using Assets.Scripts.Network;
using Newtonsoft.Json;
using System;

namespace Assets.Scripts.Network.Model
{
    public class Credentials : IJsonExternizable
    {
        private string m_username;
        private string m_password;

        public Credentials() { }

        public string Username
        {
            get { return m_username; }
            set { m_username = value; }
        }

        public string Password
        {
            get { return m_password; }
            set { m_password = value; }
        }

        public void ReadExternal(string _data)
        {
            throw new System.NotSupportedException();
        }

        public void WriteExternal(out string _data)
        {
            // Json.NET writes only the public Username and Password properties, and the session
            // code stores this text under its credentials key.
            _data = JsonConvert.SerializeObject(this);
        }
    }
}
