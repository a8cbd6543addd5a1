/*
 * Holds the serialized widgets for one assassin tab, along with the assassin it shows and a clock
 * value. FriendAssassinDetails assigns the assassin when it fills the tabs, and advances or resets
 * the clock.
 */
using Database;
using AcierProtocol;
using static AcierProtocol.Assassin;
using Assets.Scripts.UI.Interfaces;
using UnityEngine;

namespace Assets.Scripts.UI.SocialScreen
{
  public class FriendAssassinTab : MonoBehaviour
  {

    #region Fields

    [SerializeField]
    private UIWidget m_widget;

    [SerializeField]
    private UIPortraitTexture m_portrait;

    [SerializeField]
    private UISprite m_highlight;

    [SerializeField]
    private UIEventTrigger m_uiEventTrigger;

    private Assassin m_assassin;

    /// <summary>
    /// Accumulates frame time while this tab is the selected one; it is set back to zero on every
    /// selection change.
    /// </summary>
    private float m_clock;

    #endregion Fields

    #region Properties

    public Assassin Assassin
    {
      get
      {
        return m_assassin;
      }
      set
      {
        m_assassin = value;
      }
    }

    public float Clock
    {
      get
      {
        return m_clock;
      }
      set
      {
        m_clock = value;
      }
    }

    #endregion Properties
  }
}
