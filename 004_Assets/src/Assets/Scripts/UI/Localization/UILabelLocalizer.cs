/*
 * A UILocalization subclass for NGUI labels that also runs in edit mode; Unity adds a UILabel
 * wherever it is placed.
 */
using UnityEngine;

namespace Assets.Scripts.UI.Localization
{
    [ExecuteInEditMode]
    [AddComponentMenu("NGUI/Extras/Label Localizer")]
    [RequireComponent(typeof(UILabel))]
    public class UILabelLocalizer : UILocalization
    {
        private UILabel m_targetLabel;

        void Awake()
        {
        }

        protected override void DoLocalize(StringId _key)
        {
        }
    }
}
