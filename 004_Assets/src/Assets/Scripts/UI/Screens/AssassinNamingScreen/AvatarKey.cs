using AcierProtocol;

namespace Assets.Scripts.UI.Screens.AssassinNamingScreen
{
    /// <summary>The data the naming screen is loaded with: the class of the assassin to create.</summary>
    public class AvatarKey
    {
        public AvatarKey(Assassin.EClassTypeId _avatarType)
        {
            AvatarType = _avatarType;
        }

        public Assassin.EClassTypeId AvatarType { get; private set; }
    }
}
