/*
 * Plays this object's position tween each time the mail, friend or achievement social screen
 * finishes activating; a finish delegate disables the tween once it completes.
 */
using Assets.Scripts.UI.ScreenManager;
using UnityEngine;

namespace Assets.Scripts.UI.SocialScreen
{
  public class SocialScreenNavigation : MonoBehaviour
  {

    #region Methods

    private void Awake()
    {
      // Requires the three screens to be registered in UIManager.Instance.Screens by the time
      // Awake runs.
      UIManager.Instance.Screens[SharedModelLib.RouteName.BaseScreenSocialMail.GetRouteName()].OnActivateFinish += OnActivate;
      UIManager.Instance.Screens[SharedModelLib.RouteName.BaseScreenSocialFriend.GetRouteName()].OnActivateFinish += OnActivate;
      UIManager.Instance.Screens[SharedModelLib.RouteName.BaseScreenSocialAchievement.GetRouteName()].OnActivateFinish += OnActivate;
    }

    private void OnEnable()
    {

    }

    private void OnDisable()
    {

    }

    private void OnActivate()
    {
      var tweenPos = GetComponent<TweenPosition>();
      if (tweenPos != null)
      {
        tweenPos.onFinished.Add(new EventDelegate(() => tweenPos.enabled = false));
        tweenPos.Play();
      }
    }

    #endregion Methods
  }
}
