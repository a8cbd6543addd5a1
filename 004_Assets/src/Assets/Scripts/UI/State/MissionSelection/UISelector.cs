/*
 * Base class for selection buttons. ReactOnClick runs either from the direct click message or from
 * OnDelegateClick, depending on the serialized trigger mode, so each selector reacts through only
 * one of the two paths.
 */
using UnityEngine;

namespace Assets.Scripts.UI.State.MissionSelection
{
  public abstract class UISelector : MonoBehaviour
  {
    public enum ETrigger
    {
      DelegateTrigger,
      StandardTrigger
    }

    #region Fields

    [SerializeField]
    private ETrigger m_trigger;

    #endregion

    #region Methods

    protected abstract void ReactOnClick();

    private void OnClick()
    {
      if (m_trigger == ETrigger.StandardTrigger)
      {
        ReactOnClick();
      }
    }

    public void OnDelegateClick()
    {
      if (m_trigger == ETrigger.DelegateTrigger)
      {
        ReactOnClick();
      }
    }

    #endregion
  }
}
