/*
 * A component with an inspector-set product id and shop category, and a public OnBuyItem method
 * whose body is empty.
 */
using AcierProtocol;
using UnityEngine;

namespace Assets.Scripts.UI.Helpers.Shop
{
    public class UIBuyItem : MonoBehaviour
    {
        [SerializeField]
        private string m_productId;

        [SerializeField]
        private EShopCategory m_category;

        public void OnBuyItem()
        {
        }
    }
}
