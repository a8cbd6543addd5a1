/// <summary>
/// The localisation ids of the texts the screens name in code, by screen and subject.
/// </summary>
public static class Tid
{
    public static class Decryption
    {
        public static class Weapons
        {
            public const string Uppercase = "Decryption.Weapons.Uppercase";
        }

        public static class Guns
        {
            public const string Uppercase = "Decryption.Guns.Uppercase";
        }

        public static class Equipment
        {
            public const string Uppercase = "Decryption.Equipment.Uppercase";
        }

        public static class Vehicle
        {
            public const string Uppercase = "Decryption.Vehicle.Uppercase";
        }
    }
}
