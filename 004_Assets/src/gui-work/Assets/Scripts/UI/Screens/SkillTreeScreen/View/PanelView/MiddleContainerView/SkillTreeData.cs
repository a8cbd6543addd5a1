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
        /// <summary>A class of the assassin whose skill tree shows.</summary>
        public class ClassData
        {
            public ClassData(Assassin.EClassTypeId _typeId)
            {
                TypeId = _typeId;
            }

            public Assassin.EClassTypeId TypeId { get; private set; }
        }

        /// <summary>The base class of the active assassin.</summary>
        public Assassin.EClassTypeId PrimaryClass
        {
            get
            {
                Assassin assassin = AppCache.Instance.UserHandler.ActiveAssassin;
                return assassin == null ? Assassin.EClassTypeId.None : assassin.classTypeId;
            }
        }

        /// <summary>The second (extended) class of the active assassin; null while it has none.</summary>
        public ClassData SecondaryClass
        {
            get
            {
                Assassin assassin = AppCache.Instance.UserHandler.ActiveAssassin;
                if (assassin == null || assassin.extendedClassTypeId == Assassin.EClassTypeId.None)
                    return null;
                return new ClassData(assassin.extendedClassTypeId);
            }
        }

        public void Clear()
		{

		}

		#endregion methods
	}
}
