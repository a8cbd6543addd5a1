using UnityEngine;

namespace Assets.Scripts.UI
{
    public class UICameraViewportToScreenElement : MonoBehaviour
    {
        /// <summary>
        /// The object set in the inspector.
        /// </summary>
        public GameObject sprite;
        private Rect      m_rect;
        private Camera    m_mainCamera;

        // Use this for initialization
        private void Start()
        {}
	
        // Update is called once per frame
        private void Update()
        {}
    }
}
