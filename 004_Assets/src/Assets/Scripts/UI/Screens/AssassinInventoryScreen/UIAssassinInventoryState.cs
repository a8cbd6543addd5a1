using UnityEngine;

namespace Assets.Scripts.UI.Screens.AssassinInventoryScreen
{
    /// <summary>The inventory screen as other panels reach it.</summary>
    public class UIAssassinInventoryState : MonoBehaviour
    {
        public AssassinInventoryDetails InventoryScreen
        {
            // The true argument includes inactive children, so a hidden screen is still found.
            get { return GetComponentInChildren<AssassinInventoryDetails>(true); }
        }
    }
}
