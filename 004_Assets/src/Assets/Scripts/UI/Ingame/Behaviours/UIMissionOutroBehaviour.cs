using UnityEngine;

namespace Assets.Scripts.UI.Ingame.Behaviours
{
    public class UIMissionOutroBehaviour : UIBaseBehaviour {
        [SerializeField]
        private UITexture m_logo;
        
        [SerializeField]
        private GameObject m_mainContainer;

        public override void SetVisibility(bool _visible)
        {
            if (_visible)
            {
                m_mainContainer.gameObject.SetActive(true);
            }
            else
            {
                m_mainContainer.gameObject.SetActive(false);
            }
        }

        public void Exclude()
        {
            m_logo.gameObject.SetActive(false);
            m_mainContainer.gameObject.SetActive(false);
            gameObject.SetActive(false);
        }

        public void Update()
        {
        }

        public void Init()
        {
            gameObject.SetActive(true);
        }
    }
}
