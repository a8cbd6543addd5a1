// Stand-in for the game server's shops: the in-game shop table (bundles bought with the game's currencies) and the
// hard-currency shop table (in-app products, paid only through a verified receipt, which this stand-in never gives).
using System;
using System.Collections.Generic;
using System.Linq;
using AcierProtocol;

namespace GameServer
{
    public static class Shop
    {
        /// <summary>The in-game shop: what each bundle costs and pays out.</summary>
        public static ShopTable InGameTable()
        {
            ShopTable table = new ShopTable { version = 1 };
            table.bundles.Add(Bundle("shop_key_algorithm1", EShopCategory.Shopcat_Decryption, 1, Costs(EResourceType.SoftCurrency, 100),
                Costs(EResourceType.DecryptedKeyAlgorithm1, 1), null));
            table.bundles.Add(Bundle("shop_memoryhack_weapon", EShopCategory.Shopcat_Decryption, 2, Costs(EResourceType.SoftCurrency, 150),
                Costs(EResourceType.MemoryHackWeapon, 1), null));
            table.bundles.Add(Bundle("shop_outfit_hooded_coat", EShopCategory.Shopcat_Outfits, 1, Costs(EResourceType.SoftCurrency, 300),
                null, new ItemMasterTable.ItemTemplateTable.ItemTemplate { name = "Hooded Coat", guid = "outfit_hooded_coat", level = 1 }));
            table.bundles.Add(Bundle("shop_premium_week", EShopCategory.Shopcat_Premium, 1, Costs(EResourceType.HardCurrency, 200),
                null, null));
            return table;
        }

        /// <summary>The hard-currency packages: in-app products of the native store.</summary>
        public static ShopTable HardCurrencyTable()
        {
            ShopTable table = new ShopTable { version = 1 };
            foreach (int amount in new[] { 100, 550 })
            {
                ShopBundle package = Bundle("acier.hc." + amount, EShopCategory.Shopcat_HcPackage, (uint)amount, null, Costs(EResourceType.HardCurrency, amount), null);
                package._ProductInfoList.Add(new ProductInfo { Platform = EProductPlatform.IOS, ProdId = package.id });
                table.bundles.Add(package);
            }
            return table;
        }

        private static ShopBundle Bundle(string _id, EShopCategory _category, uint _position, Resources _costs, Resources _payout,
            ItemMasterTable.ItemTemplateTable.ItemTemplate _item)
        {
            ShopBundle bundle = new ShopBundle { id = _id, category = _category, position = _position, enabled = true, costs = _costs,
                payout = new ShopBundle.Payout { resources = _payout }, itemDefGuid = null == _item ? "" : _item.guid };
            if (null != _item)
            {
                bundle.payout.items.Add(_item);
            }
            return bundle;
        }

        private static Resources Costs(EResourceType _type, long _amount)
        {
            Resources resources = new Resources();
            resources.resources.Add(new Resource { type = _type, amount = _amount });
            return resources;
        }

        /// <summary>
        /// Buys an in-game bundle for the profile: its costs are taken (all or none), its payout given. Null when the bundle is
        /// unknown or not sold; otherwise the answer, with ok false when the profile cannot pay.
        /// </summary>
        public static PurchaseInGameItemResponse Purchase(UserProfile _profile, string _bundleId, Func<ItemMasterTable.ItemTemplateTable.ItemTemplate, Item> _newItem, out bool _ok)
        {
            _ok = false;
            ShopBundle bundle = InGameTable().bundles.FirstOrDefault(b => b.id == _bundleId && b.enabled);
            if (null == bundle)
            {
                return null;
            }
            List<Resource> costs = null == bundle.costs ? new List<Resource>() : bundle.costs.resources;
            if (costs.Any(c => Amount(_profile, c.type) < c.amount))
            {
                return new PurchaseInGameItemResponse();
            }
            PurchaseInGameItemResponse response = new PurchaseInGameItemResponse();
            foreach (Resource cost in costs)
            {
                Add(_profile, cost.type, -cost.amount);
                response.spentAmount += (int)cost.amount;
            }
            if (null != bundle.payout.resources)
            {
                foreach (Resource reward in bundle.payout.resources.resources)
                {
                    Add(_profile, reward.type, reward.amount);
                    response.rewards.Add(new Resource { type = reward.type, amount = reward.amount });
                }
            }
            foreach (ItemMasterTable.ItemTemplateTable.ItemTemplate template in bundle.payout.items)
            {
                _profile.Inventory.items.Add(_newItem(template));
            }
            _ok = true;
            return response;
        }

        private static long Amount(UserProfile _profile, EResourceType _type)
        {
            switch (_type)
            {
                case EResourceType.SoftCurrency: return _profile.softCurrency;
                case EResourceType.HardCurrency: return _profile.hardCurrency;
                default:
                    Resource owned = _profile.resources.resources.FirstOrDefault(r => r.type == _type);
                    return null == owned ? 0 : owned.amount;
            }
        }

        private static void Add(UserProfile _profile, EResourceType _type, long _amount)
        {
            switch (_type)
            {
                case EResourceType.SoftCurrency: _profile.softCurrency += (int)_amount; break;
                case EResourceType.HardCurrency: _profile.hardCurrency += (int)_amount; break;
                default:
                    Resource owned = _profile.resources.resources.FirstOrDefault(r => r.type == _type);
                    if (null == owned)
                    {
                        owned = new Resource { type = _type };
                        _profile.resources.resources.Add(owned);
                    }
                    owned.amount += _amount;
                    break;
            }
        }
    }
}
