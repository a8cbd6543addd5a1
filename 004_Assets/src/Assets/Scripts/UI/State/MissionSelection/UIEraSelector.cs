/*
 * Click target that writes its configured era into the global era selection, which also clears the
 * location and mission choices.
 */
using AcierProtocol;
using UnityEngine;

namespace Assets.Scripts.UI.State.MissionSelection
{
  [AddComponentMenu("UI/Mission/Era Selector")]
  public class UIEraSelector : UISelector
  {
    #region Fields

    [SerializeField]
    private EEra m_era = (EEra)(-1);

    #endregion

    #region Constructors

    #region Properties

    public EEra Era
    {
      set
      {
        m_era = value;
      }
    }

    #endregion

    #endregion

    #region Methods

    protected override void ReactOnClick()
    {
      StateManager.Instance.EraSelection.Era = m_era;
    }

    #endregion
  }
}
