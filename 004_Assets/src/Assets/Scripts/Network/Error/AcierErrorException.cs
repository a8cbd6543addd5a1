using UnityEngine;

namespace Assets.Scripts.Network.Error
{
    public class AcierErrorException : System.Exception
    {
        #region ComputedProperties
        public Error Error { get; private set; }
        #endregion
    }
}
