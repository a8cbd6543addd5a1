
/*
 * A UILocalization subclass for NGUI sprites; RequireComponent makes Unity add a UISprite wherever
 * it is placed.
 */
using UnityEngine;

namespace Assets.Scripts.UI.Localization
{
    [RequireComponent(typeof(UISprite))]
    [AddComponentMenu("NGUI/Extras/Image Localizer")]
    public class UIImageLocaliser : UILocalization
    {
		private UISprite m_targetSprite;
        public UIImageLocaliser()
        {
        }

        void Awake()
        {
        }

        protected override void DoLocalize(StringId _key)
        {
        }
    }
}
