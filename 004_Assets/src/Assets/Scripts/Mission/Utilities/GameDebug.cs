using UnityEngine;

namespace Assets.Scripts.Mission.Utilities
{
    /// <summary>
    /// The mission's debug output.
    /// </summary>
    public class GameDebug : SolraDor.Utils.Singleton<GameDebug>
    {
        public void Log(string _message)
        {
            Debug.Log(_message);
        }
    }
}
