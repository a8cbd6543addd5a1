/*
 * Pairs a fixed UI subsystem identity with a settable ScreenAnchor placement.
 */
using Assets.Scripts.Mission.HUD;

namespace Assets.Scripts.Mission.UI
{
    public interface IUISubSystemLayout
    {
        EUISubSystem SubSystem { get; }
        ScreenAnchor ScreenAnchor { get; set; }
    }
}
