/*
 * Fills the profile header from Social.LocalUser: a fixed class label, the user name, XP formatted
 * through a localized format string, the level number, and a progress bar scaled from the level.
 * Init does all the work.
 */
using System.Collections.Generic;
using Assets.Scripts.UI.Localization;
using UnityEngine;

namespace Assets.Scripts.UI.Screens.AssassinInventoryScreen
{
    public class AssassinInfohandler : MonoBehaviour
    {
        [SerializeField]
        UIExtendedLabel m_classLabel;

        [SerializeField]
        UIExtendedLabel m_nameLabel;

        [SerializeField]
        UIExtendedLabel m_xpLabel;

        [SerializeField]
        UIExtendedLabel m_levelLabel;

        [SerializeField]
        UIProgressBar m_progressBar;

        
        private static readonly StringId s_classNameStringId = new StringId(7555);

        
        private static readonly StringId s_xpStringId = new StringId(7633);
        
        public void Init()
        {
            var current = Social.LocalUser;

            m_classLabel.loc("Carnivore");
            m_nameLabel.loc( current.userName);

            var xpFormat = s_xpStringId.GetLocalizedString();
            // The localized string is used as the .NET format for the XP number, and the result is
            // passed under the key "0".
            m_xpLabel.loc(new KeyValuePair<string, string>("0", current.xp.ToString(xpFormat )));
            m_levelLabel.text = current.level.ToString();

            // Level 15 gives 15 / 30 = 0.5. Mathf.Lerp clamps its factor, so level 30 and above
            // keep the bar full.
            m_progressBar.value = Mathf.Lerp(0f, 1.0f, current.level / 30.0f);


        }

        void Awake()
        {

        }
    }
}
