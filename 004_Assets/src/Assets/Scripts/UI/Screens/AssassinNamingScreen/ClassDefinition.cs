using System.Collections.Generic;
using AcierProtocol;

namespace Assets.Scripts.UI.Screens.AssassinNamingScreen
{
    /// <summary>What the naming screen shows of an assassin class: its name, descriptions, icon and the heads to choose from.</summary>
    public class ClassDefinition
    {
        /// <summary>A text the screen shows.</summary>
        public class LocaText
        {
            public string text;
        }

        /// <summary>The sprite of an icon in its states.</summary>
        public class Icon
        {
            public string activeIn;
        }

        /// <summary>A head the avatar can wear: the name of its model.</summary>
        public class HeadDef
        {
            public string avatarName;
        }

        public Assassin.EClassTypeId type;
        public LocaText displayName;
        public LocaText description;
        public LocaText description2;
        public LocaText description3;
        public List<HeadDef> availableHeads;
        public UIAtlas AtlasResource;
        public Icon HeadIcon;
    }
}
