using System.Collections.Generic;

using UnityEngine;

using Assets.Scripts.UI.Screens.SkillTreeScreen;
using Assets.Scripts.UI.Types;
using Assets.Scripts.UI.Utils.Extensions;

using AcierProtocol;
using static Assets.Scripts.Mission.Definitions.SkillData;

namespace Assets.Scripts.UI.Screens.SkillTreeScreen
{
    public class LockHandler : MonoBehaviour
    {
        public List<EventDelegate> onUnlock;
        [SerializeField]
        private UIExtendedLabel m_unlockLabel;
	    [SerializeField]
	    private UIButton m_unlockButton;

        public static LockHandler Current = null;
        private SkillTreeData m_data;
        private int m_tierIndex;

        public void Init(SkillTreeData _data, int _tierindex)
        {

        }

        public void Clear()
        {

        }

        private bool Visible
        {
            set
            {

            }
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
        
        private void OnDataChanged()
        {

        }
        
        private void OnClassSelectionChange()
        {

        }
        
        private void OnUnlockClicked()
        {

        }
        
        private void UpdateHandler()
        {

        }
    }
}
