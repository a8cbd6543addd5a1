using UnityEngine;

namespace Assets.Scripts.Network.Error
{
    public class AcierErrorException : System.Exception
    {
        public AcierErrorException(Error _error) : base("Server error " + _error)
        {
            Error = _error;
        }

        #region ComputedProperties
        public Error Error { get; private set; }
        #endregion
    }
}
