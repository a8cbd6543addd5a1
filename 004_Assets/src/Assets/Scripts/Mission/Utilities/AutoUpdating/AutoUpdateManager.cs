using SharedBaseLib.Core;

namespace Assets.Scripts.Mission.Utilities.AutoUpdating
{
    public static class AutoUpdateManager
    {
        private static readonly BBList<IAutoUpdateable> s_Updateables = new BBList<IAutoUpdateable>(true);
        private static bool m_IsUpdating = false;
        
        public static void Reset()
        {
            
        }
        
        public static void RegisterUpdateable(IAutoUpdateable _updateable)
        {
            
        }
        
        public static void UnregisterUpdateable(IAutoUpdateable _updateable)
        {
            
        }

        public static void UpdateFrame(float _gameTimeDelta)
        {
            
        }
    }
}
