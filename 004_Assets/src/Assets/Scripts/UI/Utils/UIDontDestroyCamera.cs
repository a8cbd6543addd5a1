/*
 * Component with two inspector-set booleans, m_dontInAnimus and m_dontInGame, and no methods.
 */
using System;
using UnityEngine;

namespace Assets.Scripts.UI.Utils
{
    public class UIDontDestroyCamera : MonoBehaviour
    {
        [SerializeField]
        private Boolean m_dontInAnimus;

        [SerializeField]
        private Boolean m_dontInGame;
    }
}
