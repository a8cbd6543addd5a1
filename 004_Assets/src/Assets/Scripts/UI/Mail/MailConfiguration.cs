using AcierProtocol;

namespace Assets.Scripts.UI.Mail
{
    /// <summary>What the mail body shows: the mail of the header selected.</summary>
    public class MailConfiguration
    {
        public MailConfiguration(MailHeader _header)
        {
            Header = _header;
        }

        /// <summary>
        /// Set only by the constructor, so a configuration always refers to the same header.
        /// </summary>
        public MailHeader Header { get; private set; }
    }
}
