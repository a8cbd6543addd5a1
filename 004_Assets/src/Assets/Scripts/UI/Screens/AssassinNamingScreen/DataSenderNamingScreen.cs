using AcierProtocol;
using Assets.Scripts.UI.Utils;
using Database;
using UnityEngine;

namespace Assets.Scripts.UI.Screens.AssassinNamingScreen {
    /// <summary>
    /// Used by the verification process. This Identifies the avatar type of this screen.
    /// </summary>
    public class DataSenderNamingScreen : MonoBehaviour {

        /// <summary>
        /// This configures what AssassinClass this screen represents.
        /// Is used by verification and screen navigation
        /// </summary>
        [SerializeField]
        private AcierProtocol.Assassin.EClassTypeId m_type;

        /// <summary>
        /// Send the type of the dedicated avatar type of this screen
        /// </summary>
        public void SendData()
        {
            Assassin _assassin = new Assassin();
            // ClassTypeId takes the enum's underlying number, so reordering the enum changes what
            // is sent.
            _assassin.ClassTypeId = (uint) m_type;

            // Only the class type is set; the verification data gets no name or appearance from
            // this screen.
            AssassinVerificationHandler.VerificationData.AddData(_assassin);
        }
    }
}
