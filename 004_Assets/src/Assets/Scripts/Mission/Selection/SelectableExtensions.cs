/*
 * Lets any ISelectable be called with SetSelected as if it were its own method.
 */
using SharedBaseLib;

namespace Assets.Scripts.Mission.Selection
{
    public static class SelectableExtensions
    {
        public static void SetSelected(this ISelectable _selectable, bool _selected)
        {
        }
    }
}
