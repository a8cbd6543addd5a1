/*
 * Base for components that localize a widget through DoLocalize, which each subclass implements
 * for a StringId.
 */
using UnityEngine;

namespace Assets.Scripts.UI.Localization
{
    public abstract class UILocalization : MonoBehaviour
    {
        /// <summary>
        /// Stored as an int so it can be set in the inspector.
        /// </summary>
        [SerializeField]
        private int m_key;

        protected abstract void DoLocalize(StringId _key);

        public int Key
        {
            set { }
        }

        void Start()
        {
        }

        void OnDestroy()
        {
        }

        private void Localize()
        {
        }

        private void Localize(StringId _key)
        {
        }
    }
}
