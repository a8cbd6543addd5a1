using System.Collections.Generic;
using AcierProtocol;

namespace Assets.Scripts.UI.Screens.AssassinNamingScreen
{
    /// <summary>
    /// The verification of the assassin being created: the screens of the creation send it what they configure
    /// (e.g. the class of the naming screen).
    /// </summary>
    public static class AssassinVerificationHandler
    {
        /// <summary>What the screens sent, in order.</summary>
        public class Data
        {
            private readonly List<Assassin> m_assassins = new List<Assassin>();

            public void AddData(Assassin _assassin)
            {
                m_assassins.Add(_assassin);
            }
        }

        private static readonly Data s_verificationData = new Data();

        public static Data VerificationData
        {
            get { return s_verificationData; }
        }
    }
}
