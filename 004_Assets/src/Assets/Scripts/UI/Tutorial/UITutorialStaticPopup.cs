/*
 * While enabled, listens on the board for popup events and acts on the popup each event carries,
 * not on the serialized one. A push activates that popup and fades it in after the tutorial's
 * default delay. A next, a popup remove or a screen manager remove fades it out. Awake publishes
 * the instance and, if no popup was assigned, takes one from its children.
 */
using System;
using Assets.Scripts.UI.Screens.Popup;
using UnityEngine;

namespace Assets.Scripts.UI.Tutorial
{
    /// <summary>
    /// The tutorial's static popup; while it is enabled it carries out the popup events of the
    /// <see cref="board"/> (push, next, remove) on the popup each event names.
    /// </summary>
    public class UITutorialStaticPopup : MonoBehaviour
    {
        [SerializeField]
        private UIStaticPopup m_popup;

        public static UITutorialStaticPopup Instance { get; private set; }

        public UIStaticPopup Popup
        {
            get { return m_popup; }
        }

        private void Awake()
        {
            Instance = this;
            // The search also finds inactive children, so a hidden popup is still found.
            if (m_popup == null)
                m_popup = GetComponentInChildren<UIStaticPopup>(true);
        }

        private void OnEnable()
        {
            // Each registration here is undone in OnDisable. The board combines delegates, so a
            // missed removal would run a handler twice after re-enabling.
            board.Instance.AddListener(UIPopup.EEvent.Push, OnPush);
            board.Instance.AddListener(UIPopup.EEvent.Next, OnRemove);
            board.Instance.AddListener(UIPopup.EEvent.Remove, OnRemove);
            board.Instance.AddListener(UIScreenController.EScreenManagerEvent.Remove, OnRemove);
        }

        private void OnDisable()
        {
            board.Instance.RemoveListener(UIPopup.EEvent.Push, OnPush);
            board.Instance.RemoveListener(UIPopup.EEvent.Next, OnRemove);
            board.Instance.RemoveListener(UIPopup.EEvent.Remove, OnRemove);
            board.Instance.RemoveListener(UIScreenController.EScreenManagerEvent.Remove, OnRemove);
        }

        private void OnDestroy()
        {
            // The field is cleared only if it still points here, so a newer instance set by its
            // Awake is kept.
            if (Instance == this)
                Instance = null;
        }

        private static void OnPush(Event _event)
        {
            UIStaticPopup popup = _event.Data as UIStaticPopup;
            // Events whose data is not a static popup are ignored.
            if (popup == null)
                return;

            popup.SetActive(true);
            popup.FadeInWithDelay(TutorialHelper.kDefaultPopupFadeInDelay);
        }

        private static void OnRemove(Event _event)
        {
            UIStaticPopup popup = _event.Data as UIStaticPopup;
            if (popup != null)
                popup.FadeOut();
        }
    }
}
