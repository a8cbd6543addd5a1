/*
 * Shows a friend's assassins as a row of tabs, plus name, class and level labels for the selected
 * one. UpdateData fills the tabs in order with each assassin that has both class and tier info,
 * hides the unused tabs, and selects the first; if none qualify it blanks the labels. Each click
 * advances the selection cyclically. Update adds frame time to the selected tab's clock, and every
 * active tab's clock is reset whenever the selection changes.
 */
using Assets.Scripts.UI.Interfaces;
using AcierProtocol;
using Assets.Scripts.UI.Screens;
using UnityEngine;
using static AcierProtocol.Assassin;

namespace Assets.Scripts.UI.SocialScreen
{
  public class FriendAssassinDetails : MonoBehaviour
  {

    #region Fields

    [SerializeField]
    private UIExtendedLabel m_headerLabel;

    [SerializeField]
    private UIExtendedLabel m_assassinNameLabel;

    [SerializeField]
    private UIExtendedLabel m_assassinClassLabel;

    [SerializeField]
    private UILabel m_assassinLevelLabel;

    [SerializeField]
    private FriendAssassinTab[] m_tabs;

    [SerializeField]
    private float m_tweenDuration;

    [SerializeField]
    private int m_tweenSizeMin;

    [SerializeField]
    private int m_tweenSizeMax;

    /// <summary>
    /// Count of filled tabs; tabs at indexes below this value are active and hold an assassin.
    /// </summary>
    private int m_activeTabs;

    private int m_selection;

    #endregion Fields

    #region Methods

    public void UpdateData(FriendProfile _friend)
    {
      m_activeTabs = 0;
      foreach (Assassin assassin in _friend.Assassins)
      {
        // Assassins missing either piece of info are skipped, so a tab's index can differ from the
        // assassin's position in the friend's list.
        if (assassin.ClassInfo != null && assassin.TierInfo != null)
        {
          // Requires m_tabs to have one slot for every qualifying assassin.
          m_tabs[m_activeTabs].Assassin = assassin;
          m_tabs[m_activeTabs].gameObject.SetActive(true);
          ++m_activeTabs;
        }
      }

      if (m_activeTabs > 0)
      {
        m_selection = 0;
        UpdateAssassinDetails();
      }
      else
      {
        m_assassinNameLabel.Text = "";
        m_assassinClassLabel.Text = "";
        m_assassinLevelLabel.text = "";
      }

      for (int i = m_activeTabs; i < m_tabs.Length; ++i)
      {
        m_tabs[i].gameObject.SetActive(false);
      }
    }

    private void UpdateAssassinDetails()
    {
      Assassin assassin = m_tabs[m_selection].Assassin;

      m_assassinNameLabel.Text = assassin.name;
      FriendUtil.SetAssassinClassLabel(m_assassinClassLabel, assassin.classTypeId, assassin.extendedClassTypeId);
      m_assassinLevelLabel.text = assassin.level.ToString();

      for (int i = 0; i < m_activeTabs; ++i)
      {
        // Resetting the clock of every active tab restarts the timing for the assassin now shown.
        m_tabs[i].Clock = 0;
      }

    }

    public void OnClick()
    {
      if (m_activeTabs == 0)
      {
        return;
      }

      // The selection wraps around: with three active tabs it goes 0, 1, 2, 0.
      m_selection = m_selection == (m_activeTabs - 1) ? 0 : m_selection + 1;
      UpdateAssassinDetails();
    }

    private void Awake()
    {
    }

    private void Update()
    {
      m_tabs[m_selection].Clock += Time.deltaTime;
    }

    #endregion Methods

  }
}
