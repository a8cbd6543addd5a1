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

        }

        public void Clear()
        {

        }
        private void Awake()
        {
           

        }

        private void OnEnable()
        {
            
        }

        private void OnDisable()
        {
           
        }

        private void OnDestroy()
        {
           
        }

        private void UpdateHandler()
        {

        }

        private void OnDataUpdated()
        {

        }

        private void OnSelectionChange()
        {
        }

        private void OnButtonClick()
        {
        }
    }
}
