namespace Assets.Scripts.UI.Localization
{
    /// <summary>The localised names of the assassin classes.</summary>
    public class EClassNames
    {
        /// <summary>The classes, numbered as AcierProtocol.Assassin.EClassTypeId numbers them.</summary>
        public enum EClassNamesId
        {
            /// <summary>
            /// Starts at 1, so the enum's default value 0 is none of these classes.
            /// </summary>
            None = 1,
            Berserker = 2,
            Shadowblade = 3,
            Trickster = 4,
            Thief = 5,
        }

        private EClassNames(EClassNamesId _id)
        {
            Id = _id;
        }

        public EClassNamesId Id { get; private set; }

        /// <summary>The localisation id of the class's name.</summary>
        public string LocalizationID
        {
            // Uses the member's name, e.g. Thief gives "ClassNames.Thief". A value with no name
            // gives its number instead.
            get { return "ClassNames." + Id; }
        }

        public static EClassNames FromEnum(EClassNamesId _id)
        {
            return new EClassNames(_id);
        }

        /// <summary>The class's name in the current language.</summary>
        public static implicit operator string(EClassNames _name)
        {
            // A null name converts to null, not to a text.
            return _name == null ? null : new StringId(_name.LocalizationID).GetLocalizedString();
        }
    }
}
