/*
 * One class card in the second class picker; its m_type, set in the inspector, is the class it
 * offers. The select button's click is hooked on enable and unhooked on disable. A click stores
 * this card in the static Current and then runs onClick, which SecondClassHandler reads to learn
 * the chosen Type. Init and Clear only store and drop the shared data.
 */
using System.Collections.Generic;

using AcierProtocol;
using Assets.Scripts.UI.Localization;
using UnityEngine;

using Assets.Scripts.UI.NGUIExtensions;
using Assets.Scripts.UI.Screens.SkillTreeScreen;

using EClassTypeId = AcierProtocol.Assassin.EClassTypeId;

namespace Assets.Scripts.UI.Screens.SkillTreeScreen
{
    public class SelectClassHandler : MonoBehaviour
    {
	    public List<EventDelegate> onClick;
	    [SerializeField]
        private UIButton m_tab;
		[SerializeField]
		private UIButton m_select;
		[SerializeField]
		private UISprite m_lock;
		[SerializeField]
		private UIExtendedLabel m_heading;
		[SerializeField]
		private UIExtendedLabel m_description1;
		[SerializeField]
		private UIExtendedLabel m_description2;
		[SerializeField]
		private UIExtendedLabel m_description3;
		[SerializeField]
		private UISprite m_classImage;
		[SerializeField]
		private EClassTypeId m_type;

	    private UIExtendedLabel[] m_descriptions;
	    private SkillTreeData m_data;
		/// <summary>
		/// Shared by all cards: it holds the card clicked last and is never reset here.
		/// </summary>
		public static SelectClassHandler Current = null;
        /// <summary>The class the handler offers.</summary>
        public EClassTypeId Type
        {
            get { return m_type; }
        }

        #region methods
        public void Init(SkillTreeData _data)
        {
            m_data = _data;
        }

        public void Clear()
        {
            m_data = null;
        }

		public bool Visible
		{
			set
			{

			}
		}
		
		private void Awake()
		{

		}

		private void Start()
		{

		}

		private void OnEnable()
		{
		    EnableListeners();
		}

		private void OnDisable()
		{
		    DisableListeners();
		}

		private void OnDestroy()
		{

		}
		
		private void OnDataUpdated()
		{

		}

		private void EnableListeners()
		{
		    EventDelegate.Add(m_select.onClick, OnButtonClick);
		}

		private void DisableListeners()
		{
		    EventDelegate.Remove(m_select.onClick, OnButtonClick);
		}

		private void OnButtonClick()
		{
		    // This is set before onClick runs, because listeners get no arguments and read the
		    // sender from Current.
		    Current = this;
		    EventDelegate.Execute(onClick);
		}
        #endregion method
    }
}
