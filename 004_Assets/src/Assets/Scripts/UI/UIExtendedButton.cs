/*
 * UIButton with an inspector option, off by default, to enable rescaled collision, plus a cached
 * UIRescaleCollision reference.
 */
namespace Assets.Scripts.UI
{
    using Assets.Scripts.UI.Utils;
    using UnityEngine;

    public class UIExtendedButton : UIButton
    {
        [SerializeField] private bool m_enableRescaleCollision = false;

        private UIRescaleCollision m_rescaleCollision;

        protected void Awake()
        {

        }
    }
}
