/*
 * Keeps queued audio unloads running on the main thread: from Start it initializes
 * AudioResourceManager if needed, runs HandleScheduledUnloads, and repeats every 0.5 s.
 */
namespace Assets.Scripts.Audio
{
    using UnityEngine;

    /// <summary>
    /// Handles late scheduled unloads.
    /// </summary>
    public class AudioManagerCoroutineHelper : MonoBehaviour
    {
        private void Start()
        {
            CallResourceManagersScheduledUnload();
        }

        private void CallResourceManagersScheduledUnload()
        {
            if (!AudioResourceManager.Initialized)
            {
                AudioResourceManager.Init();
            }
            AudioResourceManager.Instance().HandleScheduledUnloads();
            // Invoke finds the method by this name string, so renaming the method ends the repeat.
            Invoke("CallResourceManagersScheduledUnload", 0.5f);
        }

        private void Update()
        {
        }
    }
}
