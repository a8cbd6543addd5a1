using AcierProtocol;
using Assets.Scripts.UI.Database;
using Database;

namespace Assets.Scripts.UI.Screens.AssassinSelectionScreen
{
    public static class UiAssassinSelectionDetails
    {
        /// <summary>The gender of the class's humanoid in the game database (the statics name it); male when it has none.</summary>
        public static EGender GetGenderForType(Assassin.EClassTypeId _type)
        {
            AvatarClassDefinitions statics = GuiDatabaseManager.TemplateManager.AvatarDefinition;
            AvatarClassDefinitions.AvatarClass avatarClass = statics != null ? statics.classes.Find(_c => _c.classTypeId == _type) : null;
            HumanoidDef humanoid = avatarClass != null && !string.IsNullOrEmpty(avatarClass.humanoidGuid) && GameDB.Instance != null
                ? GameDB.Instance.GetDef<HumanoidDef>(new GameID(avatarClass.humanoidGuid))
                : null;
            return humanoid != null && humanoid.CharType == HumanoidDef.ECharType.Female ? EGender.Female : EGender.Male;
        }
    }
}
