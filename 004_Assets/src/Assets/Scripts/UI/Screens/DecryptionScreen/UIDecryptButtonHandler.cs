/*
 * Turns a click on the decrypt button into a run of the public onClick list, which
 * UIDecryptionScreenDetails fills with its decrypt handler. The button listener exists only while
 * the component is enabled. The stored data is set by Initialize and dropped by Clear.
 */
using System.Collections.Generic;
using AcierProtocol;
using Assets.Scripts.UI.Localization;
using UnityEngine;

namespace Assets.Scripts.UI.Screens.DecryptionScreen
{
    public class UIDecryptButtonHandler : MonoBehaviour, Interfaces.IInitialized<UIDecryptionData>
    {
        /// <summary>
        /// Executed as a whole on each button click.
        /// </summary>
        public List<EventDelegate> onClick;

        [SerializeField]
        private UnityEngine.Animation anim;

        [SerializeField]
        private UIButton m_button;

        private UIDecryptionData m_data;

        private void Awake()
        { }

        public void Initialize(UIDecryptionData _data)
        {
            m_data = _data;
        }

        public void Clear()
        {
            m_data = null;
        }

        private void OnEnable()
        {
            EventDelegate.Add(m_button.onClick, OnButtonClick);
        }

        private void OnDestroy()
        {
       
        }

        private void OnDisable()
        {
            EventDelegate.Remove(m_button.onClick, OnButtonClick);
        }

        private void OnDataUpdated()
        { }

        private void OnButtonClick()
        {
            EventDelegate.Execute(onClick);
        }
    }
}
