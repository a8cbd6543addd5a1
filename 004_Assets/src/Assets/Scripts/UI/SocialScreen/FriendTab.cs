/*
 * Displays one friend entry in the scrolling list and reports clicks. OnClick publishes the tab
 * through the static Current for as long as the onClick delegates run, which is how
 * FriendScreen.OnItemSelected learns which tab was clicked, then clears Current. UpdateData stores
 * the profile, index and player flag and sets the labels and sprites. SetSelected animates the
 * scale for non-player tabs, while SetSelectedInstant applies the same end state with the scale
 * tween disabled.
 */
using UnityEngine;
using System.Collections.Generic;
using AcierProtocol;
using Assets.Scripts.UI.Interfaces;
using Assets.Scripts.UI.Localization;

namespace Assets.Scripts.UI.SocialScreen
{
  public class FriendTab : MonoBehaviour
  {

    #region Fields

    public List<EventDelegate> onClick = new List<EventDelegate>();

    [SerializeField]
    private UILabel m_username;

    [SerializeField]
    private UILabel m_level;

    [SerializeField]
    private UIExtendedLabel m_activity;

    [SerializeField]
    private UISprite m_levelSymbol;

    [SerializeField]
    private UISprite m_relation;

    [SerializeField]
    private TweenAlpha m_highlight;

    [SerializeField]
    private TweenScale m_scale;

    private bool m_selected;

    /// <summary>
    /// Non-null only while some tab's onClick delegates are executing.
    /// </summary>
    private static FriendTab m_current;

    private UIEventTrigger m_uiEventTrigger;

    private FriendProfile m_friend;

    /// <summary>
    /// Stays -1 until UpdateData assigns a list position.
    /// </summary>
    private int m_index = -1;

    private bool m_isPlayer;

    #endregion Fields

    #region Properties

    public static FriendTab Current
    {
      get
      {
        return m_current;
      }
      private set
      {
        m_current = value;
      }
    }

    public UIEventTrigger UIEventTrigger
    {
      get
      {
        return m_uiEventTrigger;
      }
      private set
      {
        m_uiEventTrigger = value;
      }
    }

    public FriendProfile Friend
    {
      get
      {
        return m_friend;
      }
      private set
      {
        m_friend = value;
      }
    }

    public int Index
    {
      get
      {
        return m_index;
      }
      private set
      {
        m_index = value;
      }
    }

    public bool IsPlayer
    {
      get
      {
        return m_isPlayer;
      }
      private set
      {
        m_isPlayer = value;
      }
    }

    #endregion Properties

    #region Methods

    private void Awake()
    {
      // The event trigger is searched for on this object first, then up through its parents.
      m_uiEventTrigger = NGUITools.FindInParents<UIEventTrigger>(gameObject);
    }

    private void OnEnable()
    {
    }

    private void OnDisable()
    {
    }

    private void OnClick()
    {
      Current = this;
      EventDelegate.Execute(onClick);
      // Cleared afterwards so that code running outside the click never sees a stale tab.
      Current = null;
    }

    public void UpdateData(FriendProfile _friend, int _index, bool _isPlayer)
    {
      m_index = _index;
      m_friend = _friend;
      m_isPlayer = _isPlayer;

      m_username.text = _friend.Username;
      m_username.color = Color.white;

      m_level.text = _friend.Level.ToString();
      m_level.color = Color.white;

      m_activity.Text = "FriendsScreen.LastOnline";

      m_levelSymbol.enabled = true;
      m_levelSymbol.color = Color.white;
      // An evolution stage above 1 shows two stars; stages 0 and 1 show one star.
      m_levelSymbol.spriteName = _friend.EvolutionStage > 1 ? "bg_assassin_level_star2" : "bg_assassin_level_star1";

      m_relation.enabled = true;
      // Usable friends get the "you" icon when the profile is the player and the friend icon
      // otherwise; non-usable entries get the orange icon.
      m_relation.spriteName = _friend.IsUsableFriend ?
        (_friend.IsPlayer) ? "icon_you" : "icon_friend" :
        "icon_orange_mid_32x46";
      m_relation.color = Color.white;

      UpdateActivity();
    }

    public void UpdateActivity()
    {
      FriendUtil.SetActivityLabel(m_activity, m_friend.LastActivity);
      m_activity.UpdateStyles();
    }

    public void SetSelected(bool _selected)
    {
      m_selected = _selected;

      float value;
      Vector3 scale;

      if (m_selected)
      {
        value = 1F;
        // A selected tab targets 108% scale with a highlight value of 1; an unselected tab returns
        // to 100% with a highlight value of 0.
        scale = new Vector3(1.08F, 1.08F, 1.08F);
      }
      else
      {
        value = 0F;
        scale = new Vector3(1F, 1F, 1F);
      }

      m_highlight.enabled = true;
      m_highlight.Reset();
      m_highlight.value = value;

      if (!m_isPlayer)
      {
        // Non-player tabs tween from their current scale, so a half-finished animation continues
        // from where it is. The player's tab snaps to the target scale with its tween disabled.
        m_scale.from = m_scale.value;
        m_scale.to = scale;
        m_scale.Reset();
        m_scale.Play();
      }
      else
      {
        m_scale.enabled = false;
        m_scale.value = scale;
      }
    }

    public void SetSelectedInstant(bool _selected)
    {
      m_selected = _selected;

      float value;
      Vector3 scale;

      if (m_selected)
      {
        value = 1F;
        scale = new Vector3(1.08F, 1.08F, 1.08F);
      }
      else
      {
        value = 0F;
        scale = new Vector3(1F, 1F, 1F);
      }

      m_highlight.enabled = true;
      m_highlight.Reset();
      m_highlight.value = value;

      // The scale tween is disabled before its value is set, so a running tween does not overwrite
      // the scale on later frames.
      m_scale.enabled = false;
      m_scale.Reset();
      m_scale.value = scale;
    }

    #endregion Methods

  }
}
