/*
 * Holds the chosen era at the top of the era, location, mission selection chain. Setting an era
 * clears the nested location selection, and with it the mission, before onEraChanged listeners
 * run.
 */
using System.Collections.Generic;
using AcierProtocol;
using Assets.Scripts.UI.Interfaces;

namespace Assets.Scripts.UI.State.MissionSelection
{
  public class EraSelection : IValidated
  {
    #region Fields

    /// <summary>
    /// -1 marks "no era"; Valid is false only for this value.
    /// </summary>
    private const EEra NO_ERA = (EEra)(-1);

    private EEra m_era = NO_ERA;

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
      get { return m_era; }
      set
      {
        m_era = value;

        LocationSelection.Clear();

        EventDelegate.Execute(onEraChanged);
      }
    }

    public LocationSelection LocationSelection { private set; get; }

    public bool Valid { get { return m_era != NO_ERA; } }

    #endregion

    #endregion

    #region Methods

    public void Clear()
    {
      // Clear resets the era and the nested selections without running onEraChanged.
      m_era = NO_ERA;

      LocationSelection.Clear();
    }

    #endregion
  }
}
