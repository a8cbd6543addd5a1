/*
 * Delegate that receives one logic event whose type implements ILogicUiEvent.
 */
namespace Assets.Scripts.Mission.UI
{
    public delegate void LogicEventHandler<T>(T _event) where T : ILogicUiEvent;
}
