using System.Collections.Generic;

using UnityEngine;

using Assets.Scripts.UI.Localization;
using Assets.Scripts.UI.NGUIExtensions;
using Assets.Scripts.UI.Types;
using Assets.Scripts.UI.Utils;

using AcierProtocol;

namespace Assets.Scripts.UI.Screens.SkillTreeScreen
{
	public class SecondClassHandler : MonoBehaviour
	{
	    public List<EventDelegate> onClassSelected;
	    [SerializeField]
		private SelectClassHandler m_berseker;
		[SerializeField]
		private SelectClassHandler m_shadowBlade;
		[SerializeField]
		private SelectClassHandler m_trickster;
		[SerializeField]
		private SelectClassHandler m_thief;
        [SerializeField]
        private UITable m_table;

		private SelectClassHandler[] m_classes;
		private SkillTreeData m_data;

		#region properties
		public bool Visible
		{
			set
			{

			}
		}
        
        #endregion properties

        #region methods
        private Assassin.EClassTypeId m_type;
        private Assassin.EClassTypeId SelectedType
        {
            set
            {
                
            }
        }
        
        private void Awake()
		{

		}

		public void Init(SkillTreeData _data)
		{

		}

		public void Clear()
		{

		}

		private void OnEnable()
		{

		}

		private void OnDisable()
		{
		}

		private void UpdateItems()
		{

		}

		private void EnableListeners()
		{

		}

		private void DisableListeners()
		{

		}

		private void OnClick()
		{

		}
		
		private void OnDataChanged()
		{

		}
#endregion methods
	}
}
