/*
 * Base of the popup content data; each subclass must report its content type through Type.
 */
namespace Assets.Scripts.UI.Screens.Popup
{
    public abstract class PopUpContentData
    {
        public abstract UIPopup.EContentType Type { get; }
    }
}
