/*
 * Shop data kinds; Base is first, so it is the default value.
 */
namespace Assets.Scripts.UI.Screens.ShopScreen {
    public enum EShopDataType {
        Base,
        Category,
        Item,
        HCItem,
    }
}
