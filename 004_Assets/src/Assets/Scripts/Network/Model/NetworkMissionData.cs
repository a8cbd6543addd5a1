/*
 * Holds a mission token, a mission guid and an avatar definition, all strings, read from a
 * string-keyed dictionary. Each key gets a presence check and a type check. The first failure
 * raises an IOException whose message starts with the runtime type name.
 */
using Assets.Scripts.Network;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Assets.Scripts.Network.Model
{
    public class NetworkMissionData : IJsonExternizable
    {
        private string m_missionToken;
        private string m_missionGuid;
        private string m_avatarDefinition;

        public NetworkMissionData() { }

        public string MissionToken
        {
            set { m_missionToken = value; }
        }

        public string MissionGuid
        {
            set { m_missionGuid = value; }
        }

        public string AvatarDefinition
        {
            set { m_avatarDefinition = value; }
        }

        private void throwIOException(string message)
        {
            // GetType() gives the runtime type, so a derived class would put its own name in front
            // of ": " and the message.
            throw new System.IO.IOException(GetType() + ": " + message);
        }

        /// <summary>
        /// The string overload does nothing and leaves every field as it was.
        /// </summary>
        public void ReadExternal(string _data)
        {
        }

        /// <summary>
        /// Checks MissionToken, MissionGuid and AvatarDefinition in that order and stops at the
        /// first failure, so earlier fields keep what they just read. A present value of another
        /// type, such as a boxed long, throws with both the actual type and the expected type in
        /// the message.
        /// </summary>
        public void ReadExternal(Dictionary<string, object> _data)
        {
            if (_data.ContainsKey("MissionToken") == false)
            {
                throwIOException("Missing MissionToken");
            }
            else
            {
                // Only a value whose runtime type is string is kept; anything else goes to the
                // error branch.
                if (_data["MissionToken"] is string)
                {
                    m_missionToken = (string)_data["MissionToken"];
                }
                else
                {
                    throwIOException("Incorrect type for MissionToken. Was '" + _data["MissionToken"].GetType() + "' but expected '" + typeof(string) + "'");
                }
            }

            if (_data.ContainsKey("MissionGuid") == false)
            {
                throwIOException("Missing MissionGuid");
            }
            else
            {
                if (_data["MissionGuid"] is string)
                {
                    m_missionGuid = (string)_data["MissionGuid"];
                }
                else
                {
                    throwIOException("Incorrect type for MissionGuid. Was '" + _data["MissionGuid"].GetType() + "' but expected '" + typeof(string) + "'");
                }
            }

            if (_data.ContainsKey("AvatarDefinition") == false)
            {
                throwIOException("Missing AvatarDefinition");
            }
            else
            {
                if (_data["AvatarDefinition"] is string)
                {
                    m_avatarDefinition = (string)_data["AvatarDefinition"];
                }
                else
                {
                    throwIOException("Incorrect type for AvatarDefinition. Was '" + _data["AvatarDefinition"].GetType() + "' but expected '" + typeof(string) + "'");
                }
            }
        }

        public void WriteExternal(out string _data)
        {
            _data = JsonConvert.SerializeObject(this);
        }
    }
}
