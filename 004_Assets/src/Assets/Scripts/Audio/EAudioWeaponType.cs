/*
 * Weapon kinds for audio, numbered 0 (Slash) to 5 (Sword).
 */
namespace Assets.Scripts.Audio
{
    public enum EAudioWeaponType
    {
        Slash = 0,
        Blunt,
        Stab,
        Arrow,
        Knife,
        Sword
    }
}
