/*
 * Reads the avatar class definitions from the template manager's AvatarDefinition and reshapes
 * them for the naming screen. GetAvatarClassInformation builds the information for one class with
 * its heads, and the two name methods merge first and last names across classes. When
 * AvatarDefinition is null, Classes yields an empty list. The name lists then come back empty, and
 * the class information falls back to defaults.
 */
using System.Collections.Generic;
using AcierProtocol;
using Assets.Scripts.UI.Database;
using Assets.Scripts.UI.Screens.AssassinNamingScreen;
using SolraDor.Utils;

namespace Assets.Scripts.Database
{
    /// <summary>
    /// The assassin classes' humanoids as the statics define them (TemplateManager.AvatarDefinition): per class its heads
    /// and the names an assassin of it can get.
    /// </summary>
    public class HumanoidDatabase : Singleton<HumanoidDatabase>
    {
        private static List<AvatarClassDefinitions.AvatarClass> Classes
        {
            get
            {
                AvatarClassDefinitions statics = GuiDatabaseManager.TemplateManager.AvatarDefinition;
                return statics != null ? statics.classes : new List<AvatarClassDefinitions.AvatarClass>();
            }
        }

        /// <summary>The class's information for the naming screen; its avatar's model is not loaded yet.</summary>
        public AvatarClassDefinitions GetAvatarClassInformation(Assassin.EClassTypeId _type)
        {
            // Find returns null when no class has this type id. The steps below then keep the
            // defaults: the display name is the enum's name, there are no heads, and a bare class
            // carrying only the type id is added to the result.
            AvatarClassDefinitions.AvatarClass avatarClass = Classes.Find(_c => _c.classTypeId == _type);
            ClassDefinition definition = new ClassDefinition
            {
                type = _type,
                displayName = new ClassDefinition.LocaText { text = _type.ToString() },
                availableHeads = new List<ClassDefinition.HeadDef>(),
                HeadIcon = new ClassDefinition.Icon()
            };
            if (avatarClass != null && avatarClass.heads != null)
            {
                // The head icon takes the class's headGuid. Each head option string becomes a
                // HeadDef named after it, in list order.
                definition.HeadIcon.activeIn = avatarClass.heads.headGuid;
                foreach (string head in avatarClass.heads.headOptions)
                {
                    definition.availableHeads.Add(new ClassDefinition.HeadDef { avatarName = head });
                }
            }
            AvatarClassDefinitions information = new AvatarClassDefinitions { typeId = _type, classDefinition = definition };
            information.classes.Add(avatarClass ?? new AvatarClassDefinitions.AvatarClass { classTypeId = _type });
            return information;
        }

        /// <summary>The first names the classes offer.</summary>
        public List<string> GetFirstNames()
        {
            List<string> names = new List<string>();
            // FindAll checks each option against the names gathered from earlier classes, so a
            // name offered by two classes appears once, at the first class's position. For
            // example, classes with [A,B] and [B,C] give [A,B,C].
            Classes.ForEach(_c => { if (_c.names != null) names.AddRange(_c.names.firstNameOptions.FindAll(_n => !names.Contains(_n))); });
            return names;
        }

        /// <summary>The last names the classes offer.</summary>
        public List<string> GetLastNames()
        {
            List<string> names = new List<string>();
            // Merges lastNameOptions across the classes the same way GetFirstNames merges first
            // names.
            Classes.ForEach(_c => { if (_c.names != null) names.AddRange(_c.names.lastNameOptions.FindAll(_n => !names.Contains(_n))); });
            return names;
        }
    }
}
