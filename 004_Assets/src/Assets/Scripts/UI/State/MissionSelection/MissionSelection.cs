/*
 * Holds the chosen mission at the bottom of the era, location, mission chain, and runs
 * OnMissionChanged listeners whenever MissionID is set.
 */
using System.Collections.Generic;
using Assets.Scripts.UI.Interfaces;
using Assets.Scripts.UI.Types;

namespace Assets.Scripts.UI.State.MissionSelection
{
  public class MissionSelection : IValidated
  {
    #region Fields

    private UIMissionId m_missionId;

    public List<EventDelegate> OnMissionChanged = new List<EventDelegate>();

    #endregion

    #region Constructors

    #region Properties

    public UIMissionId MissionID
    {
      get { return m_missionId; }
      set
      {
        m_missionId = value;

        EventDelegate.Execute(OnMissionChanged);
      }
    }

    /// <summary>
    /// Invalid while unset (null) or when the ID reports itself invalid. Clear sets EmptyUIMission
    /// rather than null and does not notify.
    /// </summary>
    public bool Valid { get { return null != m_missionId && m_missionId.Valid; } }

    #endregion

    #endregion

    #region Methods

    public void Clear()
    {
      m_missionId = UIMissionId.EmptyUIMission;
    }

    #endregion
  }
}
