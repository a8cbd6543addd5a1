/*
 * Shows a button only while the skill tree data has a training, and forwards clicks on it to its
 * own onClick list. Init subscribes to the data's change and selection events, both of which
 * recheck visibility, and Clear unsubscribes them, so Clear must run before the data is swapped or
 * dropped. The click handler is attached while the object is enabled.
 */
using System.Collections.Generic;
using AcierProtocol;
using Assets.Scripts.UI.ScreenManager;
using UnityEngine;

namespace Assets.Scripts.UI.Screens.SkillTreeScreen
{
    public class AbortHandler : MonoBehaviour
    {
        private SkillTreeData m_data;

        [SerializeField]
        private UIButton m_button;

        public List<EventDelegate> onClick;

        public void Init(SkillTreeData _data)
        {
            m_data = _data;
            EventDelegate.Add(m_data.onDataChanged, OnDataUpdated);
            EventDelegate.Add(m_data.onSkillSelectionChange, OnSelectionChange);
            UpdateHandler();
        }

        public void Clear()
        {
            if (m_data != null)
            {
                EventDelegate.Remove(m_data.onDataChanged, OnDataUpdated);
                EventDelegate.Remove(m_data.onSkillSelectionChange, OnSelectionChange);
            }
            m_data = null;
        }
        private void Awake()
        {
           

        }

        private void OnEnable()
        {
            EventDelegate.Add(m_button.onClick, OnButtonClick);
        }

        private void OnDisable()
        {
            EventDelegate.Remove(m_button.onClick, OnButtonClick);
        }

        private void OnDestroy()
        {
           
        }

        private void UpdateHandler()
        {
            // With no data, or data whose Training is null, the button is hidden.
            NGUITools.SetActive(m_button.gameObject, m_data != null && m_data.Training != null);
        }

        private void OnDataUpdated()
        {
            UpdateHandler();
        }

        private void OnSelectionChange()
        {
            UpdateHandler();
        }

        private void OnButtonClick()
        {
            EventDelegate.Execute(onClick);
        }
    }
}
