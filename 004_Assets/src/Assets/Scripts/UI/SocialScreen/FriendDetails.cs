/*
 * Fills the detail panel for one friend profile. UpdateData picks the level star sprite from an
 * evolution stage derived from the friend ID, sets the name, hex ID and level labels, refreshes
 * the activity label, and passes the profile on to the assassin details. UpdateActivity can be
 * called again later, as the friend screen does on a timer, and does nothing until a profile has
 * been stored.
 */
using AcierProtocol;
using Assets.Scripts.UI.Interfaces;
using Assets.Scripts.UI.Network;
using Assets.Scripts.UI.State.SkillWheel;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Assets.Scripts.UI.SocialScreen
{
  public class FriendDetails : MonoBehaviour
  {

    #region Fields

    [SerializeField]
    private UIExtendedLabel m_idLabel;

    [SerializeField]
    private UIExtendedLabel m_nameLabel;

    [SerializeField]
    private UILabel m_levelLabel;

    [SerializeField]
    private UIExtendedLabel m_activityLabel;

    [SerializeField]
    private UIExtendedLabel m_relationLabel;

    [SerializeField]
    private UISprite m_relationSprite;

    [SerializeField]
    private UISprite m_levelSprite;

    [SerializeField]
    private UIButton m_copyIdButton;

    [SerializeField]
    private FriendAssassinDetails m_assassins;

    private FriendProfile m_friend;

    private bool m_isPlayer;

    #endregion Fields

    #region Properties

    public FriendProfile Friend
    {
      set
      {
        m_friend = value;
      }
    }

    public bool IsPlayer
    {
      set
      {
        m_isPlayer = value;
      }
    }

    #endregion Properties

    #region Methods

    private void Awake()
    {
    }

    private void OnDestroy()
    {
    }

    public void UpdateData(FriendProfile _friend, bool _isPlayer)
    {
      // The evolution stage comes from AssassinLevelIDs built from the friend's ID. Stage 2 gets
      // the two-star sprite; any other stage, including 3, gets the one-star sprite.
      AssassinLevelIDs user_stamps = new AssassinLevelIDs(_friend.ID);

      m_levelSprite.spriteName = user_stamps.EvolutionStage == 2 ? "bg_assassin_level_star2" : "bg_assassin_level_star1";
      m_friend = _friend;
      m_isPlayer = _isPlayer;

      m_nameLabel.Text = _friend.Username;
      m_nameLabel.UpdateStyles();

      // Parameter 0 is filled before the "Common.Encapsulate" key is assigned and the styles are
      // updated, so the label renders with the friend's hex ID already in place.
      m_idLabel.Parameters[0] = Crypto.ToHexString(_friend.ID);
      m_idLabel.Text = "Common.Encapsulate";
      m_idLabel.UpdateStyles();

      m_levelLabel.text = _friend.Level.ToString();
      UpdateActivity();

      m_assassins.UpdateData(_friend);
    }

    public void UpdateActivity()
    {
      // Guards calls made before the first UpdateData, while no friend has been stored.
      if (m_friend == null)
      {
        return;
      }

      FriendUtil.SetActivityLabel(m_activityLabel, m_friend.LastActivity);
    }

    private void OnCopyIdClick()
    {
    }

    #endregion Methods
  }
}
