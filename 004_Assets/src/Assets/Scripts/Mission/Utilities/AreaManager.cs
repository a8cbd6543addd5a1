/*
 * Declares a singleton slot, a list of restricted mission areas, a dirty flag and an
 * OnDirtyFlagSet event, together with Register, Unregister and Destroy methods that each take one
 * mission area.
 */
using SharedBaseLib.Core;

namespace Assets.Scripts.Mission.Utilities
{
    public class AreaManager
    {
        private static AreaManager s_instance = null;

        private readonly BBList<IMissionAreaBase> m_restrictedAreas;
        private bool m_isDirty;

        public delegate void DirtyFlagDelegate();

        public event DirtyFlagDelegate OnDirtyFlagSet;

        public void Register(IMissionAreaBase _missionArea)
        {
            
        }

        public void Unregister(IMissionAreaBase _missionArea)
        {
            
        }

        public void Destroy(IMissionAreaBase _missionArea)
        {
            
        }

        private void InvokeOnDirtyFlagSet()
        {
            
        }
    }
}
