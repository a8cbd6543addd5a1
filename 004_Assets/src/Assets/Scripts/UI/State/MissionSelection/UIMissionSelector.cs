/*
 * Click target that wraps its mission ID string in a new UIMissionId and stores it as the current
 * mission selection.
 */
using Assets.Scripts.UI.Types;
using System;
using UnityEngine;

namespace Assets.Scripts.UI.State.MissionSelection
{
  [AddComponentMenu("UI/Mission/Mission Selector")]
  public class UIMissionSelector : UISelector
  {
    #region Fields

    private String m_missionID = string.Empty;

    #endregion

    #region Constructors

    #region Properties

    public String MissionID
    {
      set
      {
        m_missionID = value;
      }
    }

    #endregion

    #endregion

    #region Methods
    
    protected override void ReactOnClick()
    {
      // A new UIMissionId is built on every click, and a selector whose MissionID was never set
      // passes an empty string.
      StateManager.Instance.EraSelection.LocationSelection.MissionSelection.MissionID = new UIMissionId(m_missionID);
    }

    #endregion
  }
}
