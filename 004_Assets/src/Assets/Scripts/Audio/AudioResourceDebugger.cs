/*
 * Internal MonoBehaviour whose OnGUI hook Unity calls while handling GUI events.
 */
using Database;
using UnityEngine;

namespace Assets.Scripts.Audio
{
    internal class AudioResourceDebugger : MonoBehaviour
    {
        private void OnGUI()
        {
        }
    }
}
