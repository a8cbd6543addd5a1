namespace Assets.Scripts.Mission.ApplicationLogic
{
    /// <summary>
    /// The logic interface's module: the properties the UI reads from the logic
    /// </summary>
    public class LogicInterfaceModule
    {
        public void InitProperties()
        {
        }
    }
}
