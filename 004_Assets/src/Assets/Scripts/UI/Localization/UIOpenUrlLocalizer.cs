/*
 * A UILocalization subclass for NGUI buttons that also runs in edit mode; Unity adds a UIButton
 * wherever it is placed.
 */
using UnityEngine;

namespace Assets.Scripts.UI.Localization
{
    [RequireComponent(typeof(UIButton))]
    [ExecuteInEditMode]
    public class UIOpenUrlLocalizer : UILocalization
    {
        private UIButton m_targetButton;

        void Awake()
        {
        }

        void OnEnable()
        {
        }

        void OnDisable()
        {
        }

        protected override void DoLocalize(StringId _key)
        {

        }

        void OnOpenUrl()
        {
        }
    }
}
