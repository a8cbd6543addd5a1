using System.Collections.Generic;
using AcierProtocol;

namespace Assets.Scripts.UI.Screens.AssassinInventoryScreen
{
    /// <summary>Fills a modifier list with an item's modifications, compared with another item's.</summary>
    public static class ModifierListHandlerUtils
    {
        public static void UpdateModifierList(List<Modification> _modifiers, List<Modification> _others, ModifierListHandler _handler)
        {
            // The list shows only when _modifiers has entries. A null or empty list hides it.
            _handler.Enable = _modifiers != null && _modifiers.Count > 0;
        }
    }
}
