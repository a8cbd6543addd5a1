/*
 * Builds a popup's title and text on demand. Each read of Title or Description looks up the text
 * under "EMessages." plus the enum name and fills its placeholders through
 * StringParameterList.Format, so the text follows the language that is current at that read.
 */
using Assets.Scripts.UI.Interfaces;

namespace Assets.Scripts.UI.Localization
{
    /// <summary>A popup message: its localised title and text with their parameters put in.</summary>
    public class MessageMapper : IUILocalizable
    {
        private readonly EMessages m_title;
        private readonly EMessages m_description;
        private readonly StringMapper m_parameters;
        private readonly StringMapper m_headerParams;
        private readonly StringMapper m_messageParams;

        private MessageMapper(EMessages _title, EMessages _description, StringMapper _parameters, StringMapper _headerParams, StringMapper _messageParams)
        {
            m_title = _title;
            m_description = _description;
            m_parameters = _parameters;
            m_headerParams = _headerParams;
            m_messageParams = _messageParams;
        }

        public static MessageMapper Get(EMessages _title, EMessages _description, StringMapper _parameters = null, StringMapper _headerParams = null, StringMapper _messageParams = null)
        {
            return new MessageMapper(_title, _description, _parameters, _headerParams, _messageParams);
        }

        public string Title
        {
            // Only the header parameters go into the title; the other two mappers are used by
            // Description alone.
            get { return StringParameterList.Format(new StringId("EMessages." + m_title).GetLocalizedString(), m_headerParams); }
        }

        public string Description
        {
            // Placeholders are numbered across both mappers in order: with two parameters and one
            // message parameter, {0} and {1} take the parameters and {2} the message parameter. A
            // null mapper adds nothing.
            get { return StringParameterList.Format(new StringId("EMessages." + m_description).GetLocalizedString(), m_parameters, m_messageParams); }
        }
    }
}
