/*
 * Collects a friend ID for the friend screen through the device's touch keyboard, mirrored into an
 * on-screen input. Show activates the background and the mirror, clears the mirror and opens the
 * keyboard. While visible, each Update copies the keyboard text into the mirror. When the keyboard
 * finishes, it sends an add request unless the input was cancelled, then hides. The mirror's own
 * button sends its current value directly and hides.
 */
using UnityEngine;
using Assets.Scripts.UI.Screens;

namespace Assets.Scripts.UI.SocialScreen
{
  public class FriendInput : MonoBehaviour
  {

    #region Fields

    [SerializeField]
    private FriendScreen m_friendScreen;

    [SerializeField]
    private SubScreen m_subScreen;

    [SerializeField]
    private GameObject m_background;

    [SerializeField]
    private GameObject m_fakeKeyboard;

    [SerializeField]
    private UIInput m_fakeKeyboardLabel;

    [SerializeField]
    private UIEventTrigger m_fakeKeyboardButton;

    private TouchScreenKeyboard m_keyboard;

    /// <summary>
    /// Gates Update, so a keyboard object that is still referenced stops feeding text and requests
    /// after Hide.
    /// </summary>
    private bool m_visible;

    #endregion Fields

    #region Methods

    private void Awake()
    {
      m_fakeKeyboardButton.onClick.Add(new EventDelegate(() =>
        {
          m_friendScreen.RequestAddFriend(m_fakeKeyboardLabel.value);
          Hide();
        }));
    }

    private void Update()
    {
      if (m_keyboard != null)
      {
        if (m_visible && m_keyboard.text != null)
        {
          TouchScreenKeyboard keyboard = m_keyboard;
          string text = keyboard.text;

          m_fakeKeyboardLabel.value = text;

          // Done without cancel sends the request; done or cancel then hides, so a completed entry
          // triggers both steps in that order.
          if (keyboard.done && !keyboard.wasCanceled)
            m_friendScreen.RequestAddFriend(text);

          if (keyboard.wasCanceled || keyboard.done)
            Hide();
        }
      }
    }

    public void Show()
    {
      m_background.SetActive(true);
      m_fakeKeyboard.SetActive(true);

      m_fakeKeyboardLabel.value = "";
      m_visible = true;

      m_keyboard = TouchScreenKeyboard.Open(string.Empty, TouchScreenKeyboardType.Default, false, false, false);
    }

    public void Hide()
    {
      m_background.SetActive(false);
      m_fakeKeyboard.SetActive(false);

      m_visible = false;
    }
    #endregion Methods
  }
}
