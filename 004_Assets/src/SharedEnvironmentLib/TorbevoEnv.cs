using AcierProtocol;
using UnityEngine;

namespace SharedEnvironmentLib
{
    /// <summary>
    /// What the game knows of the environment it runs in.
    /// </summary>
    public static class TorbevoEnv
    {
        /// <summary>
        /// Settings of the device the client runs on.
        /// </summary>
        public static class ClientSpecific
        {
            /// <summary>
            /// The device's language among the languages the game offers; English when the game doesn't offer it.
            /// </summary>
            public static ELanguages UserLanguage
            {
                get
                {
                    switch (Application.systemLanguage)
                    {
                        case SystemLanguage.German: return ELanguages.de_DE;
                        case SystemLanguage.Spanish: return ELanguages.es_ES;
                        case SystemLanguage.Italian: return ELanguages.it_IT;
                        case SystemLanguage.Japanese: return ELanguages.ja_JP;
                        case SystemLanguage.Korean: return ELanguages.ko_KR;
                        case SystemLanguage.Portuguese: return ELanguages.pt_BR;
                        case SystemLanguage.Russian: return ELanguages.ru_RU;
                        case SystemLanguage.Chinese:
                        case SystemLanguage.ChineseSimplified: return ELanguages.zh_CHS;
                        case SystemLanguage.ChineseTraditional: return ELanguages.zh_CHT;
                        case SystemLanguage.French: return ELanguages.fr_FR;
                        case SystemLanguage.Polish: return ELanguages.pl_PL;
                        default: return ELanguages.en_US;
                    }
                }
            }
        }
    }
}
