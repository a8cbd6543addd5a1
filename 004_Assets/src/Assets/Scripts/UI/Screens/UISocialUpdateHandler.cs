#region

using System.Collections.Generic;
using AcierProtocol;
using UnityEngine;

#endregion

namespace Assets.Scripts.UI.Screens
{
  public class UISocialUpdateHandler : MonoBehaviour
  {
    #region Nested Types

    #region Nested type: ETarget

    public enum ETarget
    {
      All,
      Mail,
      Friends,
      Achievements
    }

    #endregion

    #endregion

    #region Fields

    [SerializeField]
    private UISprite m_icon;

    [SerializeField]
    private ETarget m_target;

    #endregion

    #region Methods

    private void Awake()
    {
      AppCache.Instance.MailManager.Init();
    }

    private void OnEnable()
    {
      AppCache.Instance.MailManager.OnMailsChanged +=
        OnMailsChanged;
      if (!AppCache.Loaded)
      {
        AppCache.Instance.UserHandler.AddOnProfileLoadListener(OnProfileUpdate);
      }
      else
      {
        OnProfileUpdate();
      }
    }

    private void OnDestroy()
    {
      AppCache.Instance.MailManager.OnMailsChanged -=
        OnMailsChanged;
    }

    private void OnMailsChanged(List<MailHeader> _headers)
    {
      OnProfileUpdate();
    }

    private void OnProfileUpdate()
    {
      switch (m_target)
      {
        case ETarget.All:
          m_icon.enabled =
            AppCache.Instance.UserHandler.Profile.UnclaimedAchievementCount > 0 ||
            AppCache.Instance.MailManager.GetUnreadCount() > 0;
          break;
        case ETarget.Mail:
          m_icon.enabled = AppCache.Instance.MailManager.GetUnreadCount() > 0;
          break;
        case ETarget.Friends:
          break;
        case ETarget.Achievements:
          m_icon.enabled = AppCache.Instance.UserHandler.Profile.UnclaimedAchievementCount > 0;
          break;
      }
    }

    #endregion
  }
}
