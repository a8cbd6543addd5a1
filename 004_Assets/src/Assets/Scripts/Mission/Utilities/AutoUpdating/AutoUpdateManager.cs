/*
 * Keeps a static list of updateables and ticks each registered, running one once per UpdateFrame
 * call. Entries unregistered during a pass become null holes, and both holes and stopped entries
 * are removed after the pass.
 */
using SharedBaseLib.Core;

namespace Assets.Scripts.Mission.Utilities.AutoUpdating
{
    public static class AutoUpdateManager
    {
        private static readonly BBList<IAutoUpdateable> s_Updateables = new BBList<IAutoUpdateable>(true);
        private static bool m_IsUpdating = false;
        
        public static void Reset()
        {
            s_Updateables.Clear();
            m_IsUpdating = false;
        }
        
        public static void RegisterUpdateable(IAutoUpdateable _updateable)
        {
            // Null is never added, and when the list reports IsUnique, an updateable already
            // present is not added again.
            if (_updateable != null && (!s_Updateables.IsUnique || !s_Updateables.Contains(_updateable)))
            {
                s_Updateables.Add(_updateable);
            }
        }
        
        public static void UnregisterUpdateable(IAutoUpdateable _updateable)
        {
            int index = s_Updateables.IndexOf(_updateable);
            if (index < 0)
            {
                return;
            }
            if (m_IsUpdating)
            {
                // the running update walks the list: leave a hole it skips and removes
                s_Updateables[index] = null;
            }
            else
            {
                s_Updateables.RemoveAt(index);
            }
        }

        public static void UpdateFrame(float _gameTimeDelta)
        {
            m_IsUpdating = true;
            // Count is read on every iteration, so an updateable started during the pass is
            // appended and ticked in that same pass.
            for (int i = 0; i < s_Updateables.Count; i++)
            {
                IAutoUpdateable updateable = s_Updateables[i];
                if (updateable != null && updateable.IsRunning)
                {
                    updateable.UpdateFrame(_gameTimeDelta);
                }
            }
            m_IsUpdating = false;
            // Example: [A running, null, B stopped] becomes [A]; an updateable that finished this
            // frame has stopped itself and is dropped here.
            s_Updateables.RemoveAll(_updateable => _updateable == null || !_updateable.IsRunning);
        }
    }
}
