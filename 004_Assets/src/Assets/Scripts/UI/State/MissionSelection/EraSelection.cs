using System.Collections.Generic;
using AcierProtocol;
using Assets.Scripts.UI.Interfaces;

namespace Assets.Scripts.UI.State.MissionSelection
{
  public class EraSelection : IValidated
  {
    #region Fields

    private EEra m_era = EEra.EEBad;

    public List<EventDelegate> onEraChanged = new List<EventDelegate>();

    #endregion

    #region Constructors

    public EraSelection()
    {
      LocationSelection = new LocationSelection();
    }

    #region Properties

    public EEra Era
    {
      set
      {
        m_era = value;

        LocationSelection.Clear();
      }
    }

    public LocationSelection LocationSelection { private set; get; }

    #endregion

    #endregion

    #region Methods

    public void Clear()
    {
      m_era = EEra.EEBad;

      LocationSelection.Clear();
    }

    #endregion
  }
}
