/*
 * A class tab of the skill tree, bound to either the primary or the secondary class of a
 * SkillTreeData. Init stores the data and the side and subscribes to the data's change event,
 * which redraws the tab, and Clear unsubscribes it. The primary tab shows the primary class's enum
 * name. The secondary tab shows a silhouette and an unlock text while no secondary class exists,
 * and the class name once one does. Clicks go out through the onClick list.
 */
using System.Collections.Generic;
using AcierProtocol;
using UnityEngine;
using Assets.Scripts.UI.Localization;

namespace Assets.Scripts.UI.Screens.SkillTreeScreen
{
    public class ClassTabHandler : MonoBehaviour
    {
        /// <summary>
        /// Sprite shown in place of a class image while no secondary class exists.
        /// </summary>
        private const string s_SiloutteSprite = "aUI_img_chrDual_empty";

        private static readonly StringId s_DefaultHeader = new StringId("skilltree_noSecondaryClass_header");
        private static readonly StringId s_UnlockString = new StringId("skilltree_noSecondaryClass");
        private static readonly StringId s_classAvailable = new StringId("skilltree_buy_classswitch");

        private SkillTreeData m_data;

        [SerializeField]
        private UISprite m_image;
        [SerializeField]
        private UILabel m_classNameLabel;
        [SerializeField]
        private UILabel m_pointsLabel;
        [SerializeField]
        private UILabel m_unlockLabel;
        [SerializeField]
        private GameObject m_PointObject;
        [SerializeField]
        private UILabel m_subHeader;

        private bool m_primary;

        public List<EventDelegate> onClick;

        public void Init(SkillTreeData _data, bool _primary)
        {
            m_data = _data;
            m_primary = _primary;
            EventDelegate.Add(m_data.onDataChanged, OnDataUpdated);
            UpdateHandler();
        }

        public void Clear()
        {
            if (m_data != null)
            {
                EventDelegate.Remove(m_data.onDataChanged, OnDataUpdated);
            }
            m_data = null;
        }

        private void Awake()
        {
       
        }

        private void OnDisable()
        {
           
        }

        /// <summary>
        /// NGUI sends OnClick to the object whose collider was tapped; the tab passes it on to
        /// every delegate in onClick.
        /// </summary>
        private void OnClick()
        {
            EventDelegate.Execute(onClick);
        }

        private void DeactivateHandler()
        {
           
        }

        private void OnDataUpdated()
        {
            UpdateHandler();
        }

        private void UpdateHandler()
        {
            if (m_data == null)
            {
                return;
            }
            if (m_primary)
            {
                UpdatePrimaryClass();
            }
            else
            {
                UpdateSecondaryClass();
            }
        }

        private void UpdatePrimaryClass()
        {
            

            UpdateWithClass(m_data.PrimaryClass);
        }

        private void UpdateSecondaryClass()
        {
            // With no secondary class, the name and points labels fade to alpha 0 and the
            // silhouette and unlock text show; once a class exists, the labels return to alpha 1
            // and UpdateWithClass hides the unlock label again.
            if (m_data.SecondaryClass == null)
            {
                m_image.spriteName = s_SiloutteSprite;
                m_classNameLabel.alpha = 0;
                m_pointsLabel.alpha = 0;

                m_unlockLabel.gameObject.SetActive(true);
                m_subHeader.text = s_DefaultHeader.GetLocalizedString();
                m_unlockLabel.text = s_UnlockString.GetLocalizedString();

                return;
            }

            m_classNameLabel.alpha = 1;
            m_pointsLabel.alpha = 1;

           

            UpdateWithClass(m_data.SecondaryClass.TypeId);
        }

        private void UpdateWithClass(Assassin.EClassTypeId _type)
        {
            m_classNameLabel.text = _type.ToString();
            // Only the secondary tab ever shows the unlock label, so only that tab hides it.
            if (!m_primary)
            {
                m_unlockLabel.gameObject.SetActive(false);
            }
        }
    }
}
