/*
 * Keeps three currency labels in step with the user profile. Start subscribes to the profile-load
 * notification and OnDestroy removes that subscription. On each notification the handler reads the
 * hard, soft and social amounts from the cached profile and writes each one as text formatted for
 * its own currency type.
 */
using UnityEngine;

namespace Assets.Scripts.UI.Screens
{
  public class UIWalletHandler : MonoBehaviour
  {
    #region Fields

    [SerializeField]
    private UIExtendedLabel m_hardCurrencyLabel;
    [SerializeField]
    private UIExtendedLabel m_softCurrencyLabel;
    [SerializeField]
    private UIExtendedLabel m_socialCurrencyLabel;

    #endregion

    #region Methods

    private void Start()
    {
      AppCache.Instance.UserHandler.AddOnProfileLoadListener(OnProfileUpdate);
    }

    private void OnDestroy()
    {
      // Removing the same method reference undoes the Start subscription, so later profile loads
      // no longer reach the labels of a destroyed handler.
      AppCache.Instance.UserHandler.RemoveOnProfileLoadListener(OnProfileUpdate);
    }

    private void OnProfileUpdate()
    {
      // The profile is read when the notification arrives, not captured earlier, so the labels
      // always show the values from the most recent load.
      AcierProtocol.UserProfile profile = AppCache.Instance.UserHandler.Profile;
      m_hardCurrencyLabel.Text = AcierProtocol.UserProfile.ECurrencyType.HardCurrency.ToFormattedString(profile.GetCurrency(AcierProtocol.UserProfile.ECurrencyType.HardCurrency));
      m_softCurrencyLabel.Text = AcierProtocol.UserProfile.ECurrencyType.SoftCurrency.ToFormattedString(profile.GetCurrency(AcierProtocol.UserProfile.ECurrencyType.SoftCurrency));
      m_socialCurrencyLabel.Text = AcierProtocol.UserProfile.ECurrencyType.SocialCurrency.ToFormattedString(profile.GetCurrency(AcierProtocol.UserProfile.ECurrencyType.SocialCurrency));
    }

    #endregion
  }
}
