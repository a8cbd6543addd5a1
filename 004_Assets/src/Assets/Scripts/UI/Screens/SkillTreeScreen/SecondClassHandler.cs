/*
 * Lets the player pick a second class from four SelectClassHandler cards and reports the pick.
 * Awake gathers the four cards into m_classes, which Init and Clear walk, so Awake has to run
 * first. Init hands each card the data, listens to its onClick and hides the picker;
 * SkillTreeDetails shows the picker when the second tab is pressed while there is no second class.
 * A card click is read through SelectClassHandler.Current and stored, then onClassSelected fires.
 */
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
				NGUITools.SetActive(m_table.gameObject, value);
			}
		}
        
        #endregion properties

        #region methods
        private Assassin.EClassTypeId m_type;
        /// <summary>
        /// This property is write-only. Storing a type always fires onClassSelected, even when the
        /// same class is picked again.
        /// </summary>
        private Assassin.EClassTypeId SelectedType
        {
            set
            {
                m_type = value;
                EventDelegate.Execute(onClassSelected);
            }
        }

        /// <summary>The class chosen last as the second class.</summary>
        public Assassin.EClassTypeId SelectedClass
        {
            get { return m_type; }
        }
        
        private void Awake()
        {
            m_classes = new[] { m_berseker, m_shadowBlade, m_trickster, m_thief };
        }

		public void Init(SkillTreeData _data)
		{
		    m_data = _data;
		    foreach (SelectClassHandler handler in m_classes)
		    {
		        handler.Init(_data);
		        EventDelegate.Add(handler.onClick, OnClick);
		    }
		    // The picker starts hidden on every screen initialisation; Visible toggles m_table's
		    // GameObject.
		    Visible = false;
		}

		public void Clear()
		{
		    foreach (SelectClassHandler handler in m_classes)
		    {
		        EventDelegate.Remove(handler.onClick, OnClick);
		        handler.Clear();
		    }
		    m_data = null;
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
		    // Current is null until a card has been clicked; the card sets it just before running
		    // onClick.
		    if (SelectClassHandler.Current != null)
		    {
		        SelectedType = SelectClassHandler.Current.Type;
		    }
		}
		
		private void OnDataChanged()
		{

		}
#endregion methods
	}
}
