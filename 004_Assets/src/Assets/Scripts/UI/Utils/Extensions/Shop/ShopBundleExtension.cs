/*
 * Adds FillModuleStringBuilder to ShopBundle; the StringMapper is passed by ref, so reassignments
 * reach the caller.
 */
using AcierProtocol;
using Assets.Scripts.UI.Localization;

namespace Assets.Scripts.UI.Utils.Extensions.Shop
{
    public static class ShopBundleExtension
    {
        public static void FillModuleStringBuilder(this ShopBundle _shopBundle, ref StringMapper _mapper)
        {
        }
    }
}
