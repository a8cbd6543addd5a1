/*
 * Delegate with no parameters and no result, so an item is just a callback.
 */
namespace Assets.Scripts.UI.Screens.Popup {
    public delegate void UIPopupQueueItem();
}
