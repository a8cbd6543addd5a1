/*
 * Holds the chosen region inside an era selection and owns the mission selection below it. Setting
 * a region clears the mission and then runs OnRegionChanged.
 */
using System.Collections.Generic;
using Assets.Scripts.UI.Interfaces;

namespace Assets.Scripts.UI.State.MissionSelection
{
  public class LocationSelection : IValidated
  {
    #region Fields

    private global::Database.GameID m_region;

    public List<EventDelegate> OnRegionChanged = new List<EventDelegate>();

    #endregion

    #region Constructors

    public LocationSelection()
    {
      MissionSelection = new MissionSelection();
    }

    #region Properties

    public global::Database.GameID Region
    {
      get { return m_region; }
      set
      {
        m_region = value;

        MissionSelection.Clear();

        EventDelegate.Execute(OnRegionChanged);
      }
    }

    public MissionSelection MissionSelection { private set; get; }

    public bool Valid { get { return m_region != global::Database.GameID.Invalid; } }

    #endregion

    #endregion

    #region Methods

    public void Clear()
    {
      // Clear sets the region to Invalid and clears the mission without running OnRegionChanged,
      // so listeners are not told.
      m_region = global::Database.GameID.Invalid;

      MissionSelection.Clear();
    }

    #endregion
  }
}
