/*
 * A skill icon of the skill tree, placed within a SkillTreeData by a tier index and a skill type.
 * It holds normal and full backgrounds, a highlight, a glow, the icon texture and a toggle. It
 * exposes onSelected and onDeSelected delegate lists and the set-only Visible and Highlighted
 * properties. Current is static, so every icon shares one value.
 */
using System.Collections.Generic;
using AcierProtocol;
using UnityEngine;
using Assets.Scripts.UI.Localization;

namespace Assets.Scripts.UI.Screens.SkillTreeScreen
{
    public class IconHandler : MonoBehaviour
    {
        public static IconHandler Current = null;

        private SkillTreeData m_data;
        private int m_tierIndex;
        private AssassinSkillInTraining.SkillType m_type;

        [SerializeField]
        private UISprite m_BackgroundNormal;

        [SerializeField]
        private UISprite m_BackgroundFull;

        [SerializeField]
        private UISprite m_Highlight;

        [SerializeField]
        private UITexture m_icon;

        [SerializeField]
        private UISprite m_Glow;

        [SerializeField]
        private UIToggle m_Toggle;

        public List<EventDelegate> onSelected;
        public List<EventDelegate> onDeSelected;

        public bool Visible
        {
            set
            {
               
            }
        }

        public bool Highlighted
        {
            set
            {
            }
        }

        public void Init(SkillTreeData _data, int _tierIndex, AssassinSkillInTraining.SkillType _type)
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

        private void DisableAll()
        {
        }

        private void UpdateHandler()
        {
          
        }

        private void OnClassSelectionChange()
        {
        }

        private void OnDataChanged()
        {
        }

        private void OnSkillSelectionChange()
        {
        }

        private void OnToggleChange()
        {
          
        }

        
        private void Execute(List<EventDelegate> _event)
        {
          
        }

        
    }
}
