using SharedModelLib;

namespace Assets.Scripts.UI.ScreenManager {
    public static class RouteNameExtensions {
        /// <summary>The id by which the screen manager knows the route's screen.</summary>
        public static EScreenID GetRouteName(this RouteName _route) {
            // A plain numeric cast: each RouteName maps to the EScreenID with the same underlying
            // value, so both enums must keep their values in step. Values without a matching
            // member pass through unchecked.
            return (EScreenID)_route;
        }
    }
}
