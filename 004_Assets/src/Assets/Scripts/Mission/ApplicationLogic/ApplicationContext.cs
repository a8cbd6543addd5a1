namespace Assets.Scripts.Mission.ApplicationLogic
{
    /// <summary>
    /// The application's context: the properties its modules registered
    /// </summary>
    public class ApplicationContext
    {
        public void InitProperties()
        {
        }
    }
}
