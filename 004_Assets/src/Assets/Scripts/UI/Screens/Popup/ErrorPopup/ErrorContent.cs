/*
 * Popup content that puts an error's description into a label; ErrorData reports the ErrorMessage
 * content type.
 */
namespace Assets.Scripts.UI.Screens.Popup.ErrorPopup
{
    using UnityEngine;

    public partial class ErrorContent : PopUpContentView<ErrorContent.ErrorData>
    {
        public partial class ErrorData : PopUpContentData
        {
            public override UIPopup.EContentType Type { get { return UIPopup.EContentType.ErrorMessage; } }
            public string Description;
        }
        
        [SerializeField]
        private UIExtendedLabel m_label;
        
        protected override void Render(ErrorData _data)
        {
            m_label.text = _data.Description;
        }

        private void Awake()
        {
            if (m_label == null)
            {
                Debug.LogError("Label not assigned");
            }
        }
    }
}
