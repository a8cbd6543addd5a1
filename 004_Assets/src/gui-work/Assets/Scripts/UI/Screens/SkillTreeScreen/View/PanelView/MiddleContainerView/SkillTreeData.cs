using System.Collections.Generic;

using UnityEngine;

using AcierProtocol;

using Assets.Scripts.UI.Screens.SkillTreeScreen;
using Assets.Scripts.UI.Types;
using Assets.Scripts.UI.Utils.Extensions;

namespace Assets.Scripts.UI.Screens.SkillTreeScreen
{
	public class SkillTreeData
	{
		public List<EventDelegate> onDataChanged;
		public List<EventDelegate> onClassSelectionChanged;
		public List<EventDelegate> onSkillSelectionChange;

		public Color MaxLevelColor
		{
			set
			{
				
			}
		}
		public Color NextLevelColor
		{
			set
			{

			}
		}

		public Color ValueColor
		{
			set
			{

			}
		}
        #region methods
        public void Update()
		{

		}
        private Assassin.EClassTypeId m_selectedClass;
        public Assassin.EClassTypeId SelectedClass
        {
            set
            {
                
            }
        }
        private UISkillId m_selectedSkill;
        public UISkillId SelectedSkill
        {
            set
            {

            }
        }
        public void Clear()
		{

		}

		#endregion methods
	}
}
