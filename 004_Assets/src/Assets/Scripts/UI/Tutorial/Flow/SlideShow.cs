using UnityEngine;

namespace Assets.Scripts.UI.Tutorial
{
    public partial class SlideShow : TutorialFlowBase
    {
        [SerializeField]
        private UIWidget m_background;

        public override void Activate()
        {
            base.Activate(); 
        }

        public override void Deactivate()
        {
            base.Deactivate();
        }
    }
}
