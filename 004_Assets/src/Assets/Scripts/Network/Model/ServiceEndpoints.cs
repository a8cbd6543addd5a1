/*
 * Keeps a registration URI that can be set but not read back, and it has no serialization methods.
 */
using Assets.Scripts.Network;
using Newtonsoft.Json;
using System;

namespace Assets.Scripts.Network.Model
{
    public class ServiceEndpoints
    {
        private Uri m_registrationURI;

        public ServiceEndpoints()
        { }

        public Uri RegistrationURI
        {
            set { m_registrationURI = value; }
        }
    }
}
