/*
 * A component holding inspector-set references to next and previous buttons, a popup and a start
 * button, plus a screen field. Unity calls its Awake, Update and OnDestroy by name, and none of
 * its methods contains any statements.
 */
using Assets.Scripts.UI.ScreenManager;
using UnityEngine;

namespace Assets.Scripts.UI.HacksForGamesLabTest
{
    public class ShowPoputInLoadoutScreen : MonoBehaviour
    {
        [SerializeField]
        private GameObject nextButton;

        [SerializeField]
        private GameObject prevButton;

        [SerializeField]
        private GameObject Popup;

        [SerializeField]
        private GameObject StartButton;

        private UIScreen m_screen;

        private void Awake()
        {
        }

        private void OnDestroy()
        {
        }

        private void SetArrows()
        {
        }

        private void Update()
        {
        }

        private void OnActivateScreen()
        {
        }

        private void ShowPopup()
        {
        }

        private void OnDeactivateScreen()
        {
        }
    }
}
