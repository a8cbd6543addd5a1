/*
 * Holds a list of auto-updateables and exposes StartAutoUpdateables and StopAutoUpdateables for
 * it.
 */
using SharedBaseLib.Core;

namespace Assets.Scripts.Mission.Utilities.AutoUpdating
{
    public class AutoUpdateablesCarrier
    {
        private BBList<IAutoUpdateable> m_AutoUpdateables;

        public void StartAutoUpdateables()
        {
            
        }

        public void StopAutoUpdateables()
        {
            
        }
    }
}
