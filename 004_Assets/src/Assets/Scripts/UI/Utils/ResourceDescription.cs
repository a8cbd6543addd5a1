/*
 * Holds a resource's item GameID, StringIds for its info heading, info description and outcome
 * name, and an outcome sprite name.
 */
using Assets.Scripts.UI.Localization;
using System;
using Database;

namespace Assets.Scripts.UI.Utils
{
    public class ResourceDescription
    {
        public GameID ItemGUID;

        public StringId InfoHeadingId;

        public StringId InfoDescriptionId;

        public StringId OutcomeNameId;

        public String OutcomeSpriteName;
    }
}
