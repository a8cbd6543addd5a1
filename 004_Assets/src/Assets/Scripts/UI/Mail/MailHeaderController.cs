/*
 * One row of the mail list. UpdateData shows a header's sender, subject and UTC creation date, and
 * shows the new icon only while the mail is unread. A click sets the static Current to this row
 * and then runs the onClick delegates, so listeners can read from Current which row was tapped.
 */
using Assets.Scripts.UI.NGUIExtensions;
using Assets.Scripts.UI.NGUIExtensions.Tweens;

using FensaZa;
using AcierProtocol;



using Assets.Scripts.Database;


using System.Collections.Generic;

using UnityEngine;

namespace Assets.Scripts.UI.Mail
{
    public class MailHeaderController : MonoBehaviour
    {
        private const float s_readAlpha = 0.8f;
        private const float s_unReadAlpha = 1.0f;

        /// <summary>
        /// Filled by the list that creates the row; the delegates run after Current is set.
        /// </summary>
        public List<EventDelegate> onClick;
        #region private

        [SerializeField]
        private UIExtendedLabel m_senderLabel;
        
        [SerializeField]
        private UIExtendedLabel m_subjectLabel;
        
        [SerializeField]
        private UIExtendedLabel m_dateLabel;
        
        [SerializeField]
        private UISprite m_newIcon;
        
        [SerializeField]
        private BBTweenAlpha m_highlight;
        
        [SerializeField]
        private BBTweenScale m_scale;
        
        [SerializeField]
        private BBTweenAlpha m_activeBackground;
        
        [SerializeField]
        private BBTweenAlpha m_passiveBackground;

        [SerializeField]
        private UISprite m_passiveBackgroundWidget;
        
        [SerializeField]
        private BBTweenColor m_senderColor;
        
        [SerializeField]
        private BBTweenColor m_subjectColor;
        
        [SerializeField]
        private BBTweenColor m_dateColor;

        [SerializeField]
        private UIWidget m_widget;

        [SerializeField]
        private Font m_unreadFont;
        [SerializeField]
        private Font m_readFont;

        private BBTweenColor[] m_colorTweens;
        private Font[] m_fonts;
        private UIExtendedLabel[] m_labels;

        //Static header current tapped on
        private static MailHeaderController s_current;

        private AcierProtocol.MailHeader m_mailHeader;

        void Awake()
        {
        }

        void OnEnable()
        {
        }

        void OnDisable()
        {
        }

        private void OnMailRead(List<MailHeader> _headers)
        {
         }

        private void OnClick()
        {
            OnMailSelected();
        }

        private void OnMailSelected()
        {
            // Set before the delegates run, because MailHeadersController.OnMailTapped reads
            // Current to find the tapped row.
            Current = this;
            EventDelegate.Execute(onClick);
        }
        #endregion

        #region public
        /// <summary>
        /// Shared by every row. It holds the last row tapped, or null before any tap, and can also
        /// be set from outside.
        /// </summary>
        public static MailHeaderController Current
        {
            get { return s_current; }
            set { s_current = value; }
        }
        /// <summary>
        /// Set by UpdateData, so it follows whichever header the row is currently showing.
        /// </summary>
        public MailHeader MailHeader
        {
            get { return m_mailHeader; }
            set { m_mailHeader = value; }
        }
        public void UpdateData(bool _selected,  MailHeader _header)
        {
            m_mailHeader = _header;
            m_senderLabel.Text = _header.senderName;
            m_subjectLabel.Text = _header.subject;
            // creationDate is in Unix milliseconds; for example 0 gives "1970-01-01".
            m_dateLabel.Text = System.DateTimeOffset.FromUnixTimeMilliseconds(_header.creationDate).UtcDateTime.ToString("yyyy-MM-dd");
            m_newIcon.gameObject.SetActive(!_header.isRead);
        }

        public void SetSelected(bool _selected)
        {
        }

        public void SetSelectedInstant(bool _selected)
        {
        }

        private void UpdateColors(bool _selected, MailHeader _header)
        {
        }

        private void UpdateFont(bool _selected,  MailHeader _header)
        {
        }
        #endregion
    }
}
