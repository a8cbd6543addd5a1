/*
 * Shows a tier's unlock button only while that tier is still locked in the tree of the selected
 * class, and passes a click on it upward. Init stores the data and the 1-based tier id, subscribes
 * to data and class selection changes and draws at once; Clear undoes the subscriptions. A click
 * stores this instance in the static Current and then runs onUnlock, so the listening TierHandler
 * knows which lock fired.
 */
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

        /// <summary>
        /// The lock whose button was clicked last; it is set before onUnlock runs and never reset
        /// here, so it can still point at a lock from an earlier click.
        /// </summary>
        public static LockHandler Current = null;
        private SkillTreeData m_data;
        private int m_tierIndex;

        public void Init(SkillTreeData _data, int _tierindex)
        {
            m_data = _data;
            m_tierIndex = _tierindex;
            EventDelegate.Add(m_data.onDataChanged, OnDataChanged);
            EventDelegate.Add(m_data.onClassSelectionChanged, OnClassSelectionChange);
            UpdateHandler();
        }

        public void Clear()
        {
            // Covers a Clear without a prior Init, where there is nothing to unsubscribe.
            if (m_data != null)
            {
                EventDelegate.Remove(m_data.onDataChanged, OnDataChanged);
                EventDelegate.Remove(m_data.onClassSelectionChanged, OnClassSelectionChange);
            }
            m_data = null;
        }

        private bool Visible
        {
            set
            {
                NGUITools.SetActive(m_unlockButton.gameObject, value);
            }
        }
        
        private void Awake()
        {

        }
        
        private void OnEnable()
        {
            EventDelegate.Add(m_unlockButton.onClick, OnUnlockClicked);
        }
        
        private void OnDisable()
        {
            EventDelegate.Remove(m_unlockButton.onClick, OnUnlockClicked);
        }
        
        private void OnDataChanged()
        {
            UpdateHandler();
        }
        
        private void OnClassSelectionChange()
        {
            UpdateHandler();
        }
        
        private void OnUnlockClicked()
        {
            Current = this;
            EventDelegate.Execute(onUnlock);
        }
        
        private void UpdateHandler()
        {
            // Example: if tier 2 of the selected tree is not among the assassin's skill tiers,
            // Tier(2) is null and the button shows; once the tier is unlocked, the next data
            // change hides it. With no data, or no active assassin, Tier gives null or the check
            // fails, and the button hides only when m_data is null.
            Visible = m_data != null && m_data.Tier(m_tierIndex) == null;
        }
    }
}
