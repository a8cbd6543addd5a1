/*
 * Static mock values: a session token, an assassin id starting at 0, avatar class definitions, and
 * read-only GUID and data strings.
 */
using Assets.Scripts.Network.Model;
using AcierProtocol;

namespace Assets.Scripts.Network.Mock
{
    internal sealed class MockData
    {
        public static SessionToken Token;
        public static int AssassinId = 0;
        public static AvatarClassDefinitions AvatarDefinitions;
        public static readonly string HirelingGUID;
        public static readonly string AssasssinGUID ;
        public static readonly string HirelingData ;
        public static readonly string AvatarClassDefinitions;
    }
}
