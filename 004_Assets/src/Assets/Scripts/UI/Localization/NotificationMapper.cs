/*
 * Builds a notification's title and text under "ENotifications." plus the enum name, looked up
 * again at each read; only the text takes parameters.
 */
using Assets.Scripts.UI.Interfaces;

namespace Assets.Scripts.UI.Localization
{
    /// <summary>A notification: its localised title and text with their parameters put in.</summary>
    public class NotificationMapper : IUILocalizable
    {
        private readonly ENotifications m_title;
        private readonly ENotifications m_description;
        private readonly StringMapper m_parameters;
        private readonly StringMapper m_messageParams;

        private NotificationMapper(ENotifications _title, ENotifications _description, StringMapper _parameters, StringMapper _messageParams)
        {
            m_title = _title;
            m_description = _description;
            m_parameters = _parameters;
            m_messageParams = _messageParams;
        }

        public static IUILocalizable Get(ENotifications _title, ENotifications _description, StringMapper _parameters = null, StringMapper _messageParams = null)
        {
            return new NotificationMapper(_title, _description, _parameters, _messageParams);
        }

        public string Title
        {
            // The title is returned as localised with no placeholders filled, so a "{0}" in it
            // stays as written.
            get { return new StringId("ENotifications." + m_title).GetLocalizedString(); }
        }

        public string Description
        {
            // The message parameters continue the numbering after the parameters: one parameter
            // fills {0}, and the first message parameter fills {1}.
            get { return StringParameterList.Format(new StringId("ENotifications." + m_description).GetLocalizedString(), m_parameters, m_messageParams); }
        }
    }
}
