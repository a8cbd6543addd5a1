/*
 * Holds display data for one class type: its type id, a name StringId, integer description ids,
 * two strings, and a nested record of active and passive name and description StringIds.
 */
namespace Assets.Scripts.UI.Utils
{
    using static AcierProtocol.Assassin;
    using Assets.Scripts.UI.Localization;

    public class ClassDescription
    {
        public HirelingDescription HirelingDescriptionData;

        public EClassTypeId type;

        public StringId nameId;

        public int[] descriptionId;

        public string avatarCreation;

        public string trainingTab;

        public class HirelingDescription
        {
            public StringId ActiveNameId;

            public StringId PassiveNameId;

            public StringId ActiveDescriptionId;

            public StringId PassiveDescriptionId;
        }
    }
}
