/*
 * Click target that writes its region into the global era selection's location selection, which
 * also clears the mission choice.
 */
using UnityEngine;

namespace Assets.Scripts.UI.State.MissionSelection
{
  [AddComponentMenu("UI/Mission/Location Selector")]
  public class UILocationSelector : UISelector
  {
    #region Fields

    /// <summary>
    /// Starts as Invalid, so a click before Region is set leaves the location selection invalid.
    /// </summary>
    private global::Database.GameID m_region
      = global::Database.GameID.Invalid;

    #endregion

    #region Constructors

    #region Properties

    public global::Database.GameID Region
    {
      set
      {
        m_region = value;

        SetState();
      }
    }

    #endregion

    #endregion

    #region Methods

    private void SetState()
    {

    }

    protected override void ReactOnClick()
    {
      StateManager.Instance.EraSelection.LocationSelection.Region = m_region;
    }

    #endregion
  }
}
