/*
 * Popup content for a hireling: FriendHirelingData carries the hireling and reports the
 * FriendHireling content type. Render and Awake are empty, so the class, name, level, reward,
 * question labels and portrait keep their Inspector state.
 */
namespace Assets.Scripts.UI.Screens.Popup.FriendHirelingPopup
{
    using AcierProtocol;
    using Assets.Scripts.UI.Localization;
    using UnityEngine;

    public partial class FriendHirelingContent : PopUpContentView<FriendHirelingContent.FriendHirelingData>
    {
        public partial class FriendHirelingData : PopUpContentData
        {
            public override UIPopup.EContentType Type { get { return UIPopup.EContentType.FriendHireling; } }
            private HirelingAssassin m_Hireling;
            
            public HirelingAssassin Hireling
            {
                set
                {
                    m_Hireling = value;
                }
            }
        }
        
        [SerializeField]
        private UIExtendedLabel m_classLabel;
        
        [SerializeField]
        private UILabel m_assassinLabel;
        
        [SerializeField]
        private UILabel m_usernameLabel;
        
        [SerializeField]
        private UILabel m_levelLabel;
        
        [SerializeField]
        private UILabel m_rewardLabel;
        
        [SerializeField]
        private UIExtendedLabel m_questionLabel;
        
        [SerializeField]
        private UIPortraitTexture m_portraitTexture;

        protected override void Render(FriendHirelingData _data)
        {
        }
        
        private void Awake()
        {
        }
    }
}
