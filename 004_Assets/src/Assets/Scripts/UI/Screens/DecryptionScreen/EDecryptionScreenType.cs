/*
 * Decryption screen kinds; Invalid is pinned to 0, so a default value reads as Invalid.
 */
namespace Assets.Scripts.UI.Screens.DecryptionScreen {
    public enum EDecryptionScreenType {
        Invalid = 0,
        EncryptedItems,
        Hacks,
        Algorithms,
        Weapons,
        Guns,
        Equipment,
        Vehicle
    }
}
