/*
 * UIInputReactor whose click reaction is overridden by DoReactOnClick.
 */
namespace Assets.Scripts.UI.Missions
{
    using ScreenManager;

    public class UIMissionScreenSelector : UIInputReactor
    {
        protected override void DoReactOnClick()
        {

        }
    }
}
