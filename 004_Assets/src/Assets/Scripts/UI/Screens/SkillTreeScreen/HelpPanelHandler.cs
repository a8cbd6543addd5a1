/*
 * A help label of the skill tree with three states and three localization ids: normal help,
 * second-class help and a second-class question. Init and Clear take and release a SkillTreeData,
 * and State and Enabled can only be set.
 */
using AcierProtocol;
using UnityEngine;
using Assets.Scripts.UI.Localization;

namespace Assets.Scripts.UI.Screens.SkillTreeScreen
{
    public class HelpPanelHandler : MonoBehaviour
    {
        public enum EState
        {
            Normal,
            SecondClass,
            SelectSecondClass
        }


        private static readonly StringId s_helpId = new StringId("skilltree_helper");
        private static readonly StringId s_secondClass = new StringId("skilltree_helper_secondclass");
        private static readonly StringId s_selectSecondClass = new StringId("skilltree_helper_secondclass_question");

        private SkillTreeData m_data;
        private EState m_state;

        [SerializeField]
        private UIExtendedLabel m_label;

        public void Init(SkillTreeData _data)
        {

        }

        public void Clear()
        {

        }

        public EState State
        {
            set
            {
               
            }
        }

        public bool Enabled
        {
            set
            {
                
            }
        }

        private void Awake()
        {
            
        }
    }
}
