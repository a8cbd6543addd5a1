/*
 * A scene marker for one era that holds its era identifier, a position tween and the object where
 * a connecting line ends; it runs no code of its own.
 */
using AcierProtocol;
using UnityEngine;

namespace Assets.Scripts.UI {
    public class EraMarker : MonoBehaviour {
        #region member variables

        /// <summary>
        /// Public but hidden from the inspector, so other scripts assign it at run time.
        /// </summary>
        [HideInInspector]
        public EEra EraIdentifier;
        public TweenPosition m_AnimatedObject;
		#endregion
        public GameObject lineRenderContact;
 	}
}
