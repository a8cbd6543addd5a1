/*
 * Groups the skill tree's help and info panels. SkillTreeDetails calls Init with the shared
 * SkillTreeData and its TabHandler when the screen activates, and Clear when it deactivates, in
 * both cases only if this component is assigned.
 */
using UnityEngine;


using Assets.Scripts.UI.Screens.SkillTreeScreen;
using Assets.Scripts.UI.Types;
using Assets.Scripts.UI.Utils.Extensions;


namespace Assets.Scripts.UI.Screens.SkillTreeScreen
{
    public class Panelhandler : MonoBehaviour
    {
        [SerializeField]
        private HelpPanelHandler m_helpHandler;

        [SerializeField]
        private InfoPanelHandler m_infoHandler;

        private SkillTreeData m_data;
        private TabHandler m_tabHandler;

        public void Init(SkillTreeData _data, TabHandler _tabHandler)
        {

        }

        public void Clear()
        {

        }

        private void Awake()
        {

        }

        private void OnDisable()
        {

        }
        
        private void OnDataUpdate()
        {

        }

        private void OnSelectedSkillChange()
        {

        }

        private void OnSelectSecondClass()
        {

        }

        private void UpdateHandler()
        {

        }
    }
}
