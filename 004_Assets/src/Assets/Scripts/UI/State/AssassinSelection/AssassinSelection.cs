using System.Collections.Generic;
using Assets.Scripts.UI.Types;

namespace Assets.Scripts.UI.State.AssassinSelection
{
  /// <summary>
  /// Trigger data for selected assassin id.
  /// </summary>
  public class AssassinSelection
  {
    #region Fields

    /// <summary>
    /// invokes on selection change.
    /// </summary>
    public List<EventDelegate> onSelectionChange = new List<EventDelegate>();

    private string m_id;

    #endregion

    #region Properties

    /// <summary>
    /// Sets assassin id.
    /// </summary>
    public string AssassinId
    {
      get { return m_id; }
      // Listeners are notified on every set, even when the id is unchanged.
      set
      {
        m_id = value;

        EventDelegate.Execute(onSelectionChange);
      }
    }

    #endregion

    #region Methods

    /// <summary>
    /// Clear empties the id without notifying listeners.
    /// </summary>
    public void Clear()
    {
      m_id = string.Empty;
    }

    #endregion
  }
}
