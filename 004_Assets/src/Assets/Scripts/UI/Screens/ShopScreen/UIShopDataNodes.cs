/*
 * Nodes of the shop tree. A category holds its children sorted by SortID and becomes their
 * ParentNode. An item carries a bundle, and a hard-currency item adds a cost and a currency text.
 */
using AcierProtocol;
using Assets.Scripts.UI.Localization;
using SharedBaseLib.Core;

namespace Assets.Scripts.UI.Screens.ShopScreen
{
    public class ShopBaseNode
    {
        public ShopCategoryNode ParentNode;
        public int SortID;
    }

    public class ShopCategoryNode : ShopBaseNode
    {
        public StringId NameKey;
        public string ItemIconName;
        public EShopCategory Category;
        public BBList<ShopBaseNode> ItemEntries;

        public void InsertNode(ShopBaseNode _newNode)
        {
            if (ItemEntries == null)
                ItemEntries = new BBList<ShopBaseNode>();

            _newNode.ParentNode = this;

            // The new node goes before the first node with a greater SortID, so equal ids keep
            // insertion order: inserting 5 into 3, 5, 7 gives 3, 5, 5, 7, with the new node after
            // the old 5.
            int index = ItemEntries.FindIndex(_node => _node.SortID > _newNode.SortID);
            if (index < 0)
                ItemEntries.Add(_newNode);
            else
                ItemEntries.Insert(index, _newNode);
        }
    }

    public class ShopItemNode : ShopBaseNode
    {
        public ShopBundle ShopBundle;
    }

    public class ShopHCItemNode : ShopItemNode
    {
        public long ItemCost;
        public string ItemCurrencyText;
    }
}
