/*
 * Test MonoBehaviour holding audio handles and a bool flag, with an OnGUI hook that Unity calls
 * for GUI events.
 */
using Assets.Scripts.Audio;
using Database;
using UnityEngine;

public class TestPlay : MonoBehaviour
{
    private IAudioHandle m_handle;

    private IAudioHandle m_handle2Nd;

    private readonly IAudioHandle[] m_audioHandles;

    private bool m_once;

    private void OnGUI()
    {
    }
}
