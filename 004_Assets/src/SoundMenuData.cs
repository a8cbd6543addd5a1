/*
 * Component holding one root GameObject reference, with Start and a private SelfUpdate.
 */
using Assets.Scripts.Audio;
using Assets.Scripts.UI.NGUIExtensions;
using UnityEngine;
using Prefs = PlayerPrefsExtension;

public class SoundMenuData : MonoBehaviour
{
    private GameObject m_root;

    void Start()
    {
    }

    private void SelfUpdate()
    {
    }
}
