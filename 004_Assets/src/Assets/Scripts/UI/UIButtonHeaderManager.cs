/*
 * Holds a header button type to start with, a list of header buttons and the last one pressed. Its
 * press, start, destroy and screen-change methods have empty bodies, so the component has no
 * run-time effect.
 */
using System.Collections.Generic;
using Assets.Scripts.UI.Behaviours;
using UnityEngine;

namespace Assets.Scripts.UI
{
    public class UIButtonHeaderManager : MonoBehaviour
    {
        [SerializeField] private UIButtonHeader.EHeaderType m_startButtonType;

        private readonly List<UIButtonHeader> m_allButtons = new List<UIButtonHeader>();

        private UIButtonHeader m_lastButton;

        public void ActivateRemote(GameObject _button)
        {
        }

        public void OnPress()
        {
        }

        private void OnDestroy()
        {
        }

        private void Start()
        {
        }

        private void OnScreenChanged()
        {
        }

        private void PressButton(UIButtonHeader _nextButton)
        {
        }
    }

}
