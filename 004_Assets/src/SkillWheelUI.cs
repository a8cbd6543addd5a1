/*
 * Shows and edits the active assassin's skill wheel. From Start to OnDestroy it listens to
 * SkillWheelManager's Activate, Deactivate and UpdateData events. UpdateDataAndRepresentation
 * clears all click lists and redraws each wheel entry through UpdateDisplay, which pairs a
 * SkillModel with the SkillWheelButton of matching Index. A model click and a button click
 * together reach SwapSkills. SwapSkills writes the model's tier and class into the wheel entry,
 * pushes the wheel to the manager, sends it to the server, checks achievements and closes the
 * wheel.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using Assets.Scripts.UI.Interfaces;
using Assets.Scripts.UI.Localization;
using Assets.Scripts.UI.State.SkillWheel;
using AcierProtocol;
using static AcierProtocol.Assassin;
using FensaZa;
using UnityEngine;

#endregion

public class SkillWheelUI : MonoBehaviour
{
  #region Fields

  /// <summary>
  /// Parallel to m_skillWheelButtons; UpdateDataAndRepresentation indexes both lists up to the
  /// model count, so the button list must be at least as long.
  /// </summary>
  public List<SkillModel> m_skillWheelModels;

  public List<SkillWheelButton> m_skillWheelButtons;

  [SerializeField]
  private GameObject m_SkillWheelContainer;

  [SerializeField]
  private UIEventTrigger m_DeactivationButton;

  [SerializeField]
  private UILabel SkillNameMiddle;

  [SerializeField]
  private UILabel SkillNameBody;

  [SerializeField]
  private UILabel SkillDescriptionBody;

  [SerializeField]
  private UITexture SkillIconBody;

  [SerializeField]
  private UILabel SkillLevelBody;

  [SerializeField]
  private UISprite m_baseClassImage;

  [SerializeField]
  private UILabel m_baseClassName;

  [SerializeField]
  private UISprite m_extendedClassImage;

  [SerializeField]
  private UILabel m_extendedClassName;

  [SerializeField]
  private SkillWheelAnimationHandler m_animationHandler;

  private bool extendedClassUnlocked = false;

  /// <summary>
  /// The booster button if the XP booster was still running at Start, the skill button otherwise;
  /// it is hidden while the wheel is open.
  /// </summary>
  private GameObject m_activationButton;

  /// <summary>
  /// These remembered clicks let SwapSkills pair a model with a button across two separate clicks;
  /// both are cleared after a saved swap.
  /// </summary>
  private SkillModel lastClickedSkillModel;

  private SkillWheelButton lastClickedSkillWheelButton;

  private SkillModel currentSkillModel;

  private SkillWheelButton currentSkillWheelButton;

  #endregion

  #region Methods

  private void Start()
  {
    SkillWheelManager.Activate += ActivateSkillWheel;
    SkillWheelManager.Deactivate += DeactivateSkillWheel;
    SkillWheelManager.UpdateData += UpdateDataAndRepresentation;

    // Chosen only once, so a booster that ends later does not switch the activation button.
    m_activationButton = (DeltaTime.GetTimestampUTC() < AppCache.Instance.UserHandler.Profile.XPBoosterUntil) ? GameObject.Find("BoosterButton") : GameObject.Find("SkillButton");

    m_DeactivationButton.onClick.Add(new EventDelegate(DeactivateSkillWheel));

    // Initial draw, made without waiting for an UpdateData event.
    UpdateDataAndRepresentation();
  }

  private void OnDestroy()
  {
    SkillWheelManager.Activate -= ActivateSkillWheel;
    SkillWheelManager.Deactivate -= DeactivateSkillWheel;
    SkillWheelManager.UpdateData -= UpdateDataAndRepresentation;
  }

  private void ActivateSkillWheel()
  {
    m_SkillWheelContainer.gameObject.SetActive(true);
    m_activationButton.gameObject.SetActive(false);

    ResetAndPlayWheelAnimation();
  }

  private void DeactivateSkillWheel()
  {
    m_SkillWheelContainer.gameObject.SetActive(false);
    m_activationButton.gameObject.SetActive(true);
  }

  private void ResetAndPlayWheelAnimation()
  {
    m_animationHandler.GetElementsAndPlayAnimations();
  }

  private void UpdateDataAndRepresentation()
  {
    for (int i = 0; i < m_skillWheelModels.Count; i++)
    {
      // Clearing first keeps redraws from stacking duplicate handlers, since UpdateDisplay adds
      // one click delegate per drawn entry.
      m_skillWheelModels[i].EventTrigger.onClick.Clear();
      m_skillWheelButtons[i].EventTrigger.onClick.Clear();
    }

    Assassin currentAssassin = AppCache.Instance.UserHandler.ActiveAssassin;
    SkillWheel currentSkillwheel = SkillWheelManager.Singleton.GetCurrentSkillWheel();

    // The extended class widgets are shown only when the assassin has an extended class, but their
    // texts and sprites are set from wheel section 2 either way.
    extendedClassUnlocked = currentAssassin.ExtendedClassType != (int) EClassTypeId.None;

    // Section 0 supplies the base class shown in the header.
    m_baseClassImage.spriteName = CommonLib.GetClassNameForBaseClasses((EClassTypeId) currentSkillwheel.Wheel[0].Type);
    m_baseClassName.text = EClassNames.FromEnum((EClassNames.EClassNamesId) currentSkillwheel.Wheel[0].Type);
    m_extendedClassImage.gameObject.SetActive(extendedClassUnlocked);
    m_extendedClassName.gameObject.SetActive(extendedClassUnlocked);

    m_extendedClassName.text = EClassNames.FromEnum((EClassNames.EClassNamesId) currentSkillwheel.Wheel[2].Type);
    m_extendedClassImage.spriteName = CommonLib.GetClassNameForExtendedClasses((EClassTypeId) currentSkillwheel.Wheel[2].Type);

    for (int w = 0; w < 4; w++)
    {
      EClassTypeId type = currentSkillwheel.Wheel[w].Type;

      // Each entry passes its tier, its empty flag and its section's class type to UpdateDisplay.
      for (int i = 0; i < currentSkillwheel.Wheel[w].Entries.Length; i++)
      {
        int tierID = currentSkillwheel.Wheel[w].Entries[i].TierID;

        bool empty = currentSkillwheel.Wheel[w].Entries[i].IsEmpty;

        UpdateDisplay(tierID, empty, type);
      }
    }
  }

  private void ClickedSkillModel()
  {
    // The model is taken from the owner of the UI event currently being dispatched; clicks on
    // other objects are ignored.
    currentSkillModel = UIEventArgs.Current.Owner.GetComponent<SkillModel>();

    if (currentSkillModel == null)
    {
      return;
    }

    // On the first model click there is no previous model, so the current one stands in; its
    // highlight is reset and then played again.
    if (lastClickedSkillModel == null)
    {
      lastClickedSkillModel = currentSkillModel;
    }

    lastClickedSkillModel.Highlight.Reset();
    lastClickedSkillModel.Highlight.value = 0;
    lastClickedSkillModel.Highlight.enabled = false;

    currentSkillModel.Highlight.Play();
    currentSkillModel.Highlight.enabled = true;

    lastClickedSkillModel = currentSkillModel;

    // Passes the tier minus one, so tier 3 gives 2.
    SkillWheelManager.Singleton.PlayParticleForSkill(currentSkillModel.ClassTypeID, currentSkillModel.TierID - 1);

    // SwapSkills returns early unless both a model and a button are known, whichever click handler
    // reaches it.
    if (lastClickedSkillWheelButton != null || BarUI.Singleton.barManager.currentMana < 40)
    {
      SwapSkills(currentSkillModel, lastClickedSkillWheelButton);
    }
  }

  private void ClickedSkillWheelButton()
  {
    // The clicked button is stored before the checks below, so it stays remembered even when this
    // click starts no swap.
    lastClickedSkillWheelButton = UIEventArgs.Current.Owner.GetComponent<SkillWheelButton>();
    if (lastClickedSkillWheelButton == null)
    {
      return;
    }

    if (lastClickedSkillWheelButton.locked)
    {
      return;
    }

    if (lastClickedSkillModel != null || BarUI.Singleton.barManager.currentMana < 40)
    {
      SwapSkills(lastClickedSkillModel, lastClickedSkillWheelButton);
    }
  }

  private void SwapSkills(SkillModel _skillModel, SkillWheelButton _skillWheelButton)
  {
    if (_skillModel == null || _skillWheelButton == null)
    {
      return;
    }

    AcierProtocol.SkillWheel currentSkillwheel = SkillWheelManager.Singleton.GetCurrentSkillWheel();

    // A button Index maps to section Index / 4 and entry Index % 4; Index 9 is section 2, entry 1.
    // When the entry already holds this model's tier and class, only the display changes and
    // nothing is written or sent.
    if (currentSkillwheel.Wheel[_skillWheelButton.Index/4].Entries[_skillWheelButton.Index%4].TierID ==
        _skillModel.TierID
        && currentSkillwheel.Wheel[_skillWheelButton.Index/4].Type == _skillModel.ClassTypeID)
    {
      if (currentSkillwheel.Wheel[_skillWheelButton.Index/4].Entries[_skillWheelButton.Index%4].IsEmpty)
      {
        UpdateDisplay(_skillModel.TierID, false, _skillModel.ClassTypeID);
      }
      else
      {
        UpdateDisplay(0, true, _skillModel.ClassTypeID);
      }

      return;
    }
    // Otherwise the entry takes the model's tier, is marked non-empty, and the whole section takes
    // the model's class type.
    UpdateDisplay(_skillModel.TierID, false, _skillModel.ClassTypeID);

    currentSkillwheel.Wheel[_skillWheelButton.Index/4].Entries[_skillWheelButton.Index%4].TierID = _skillModel.TierID;
    currentSkillwheel.Wheel[_skillWheelButton.Index/4].Entries[_skillWheelButton.Index%4].IsEmpty = false;
    currentSkillwheel.Wheel[_skillWheelButton.Index/4].Type = _skillModel.ClassTypeID;

    SkillWheelManager.Singleton.UpdateSkillWheel(currentSkillwheel, true);
    SkillWheelManager.Singleton.UpdateSkillWheel(currentSkillwheel, false);

    // The wheel is sent before the remembered clicks are cleared, and the server result only
    // affects the assassin object.
    SendDataAsynchronous();

    lastClickedSkillModel = null;
    lastClickedSkillWheelButton = null;

    // Every flag starts true, and only the flag for the assassin's class type is cleared when any
    // of the 16 checked entries is empty. The class 0 achievement, or the shared one for classes 1
    // to 3, is therefore queued only when none of those entries is empty.
    bool hasHalbleiter = true;
    bool hasAssassin1 = true;
    bool hasAssassin2 = true;
    bool hasAssassin3 = true;

    Assassin assassin = AppCache.Instance.UserHandler.ActiveAssassin;
    
    for (int i = 0; i < 4; i++)
    {
      for (int j = 0; j < 4; j++)
      {
        if (currentSkillwheel.Wheel[i].Entries[j].IsEmpty)
        {
          if (assassin.ClassType == 0)
          {
            hasHalbleiter = false;
          }
          else if (assassin.ClassType == 1)
          {
            hasAssassin1 = false;
          }
          else if (assassin.ClassType == 2)
          {
            hasAssassin2 = false;
          }
          else if (assassin.ClassType == 3)
          {
            hasAssassin3 = false;
          }
        }
      }
    }

    if (hasHalbleiter && assassin.ClassType == 0)
    {
      AppCache.Instance.AchievementQueue.Enqueue("Achievement.Halbleiter.Title", "Achievement.Halbleiter.Description", "achievement_icon_x");
    }

    if ((hasAssassin1 && assassin.ClassType == 1) || (hasAssassin2 && assassin.ClassType == 2) || (hasAssassin3 && assassin.ClassType == 3))
    {
      AppCache.Instance.AchievementQueue.Enqueue("Achievement.Assassin.Title", "Achievement.Assassin.Description", "achievement_icon_x");
    }

    // Completion checks run on the sections named by firstType, secondType and extendedType.
    AppCache.Instance.AchievementQueue.EnqueueCompleteSkilltree(currentSkillwheel.Wheel[currentSkillwheel.firstType].Entries);
    AppCache.Instance.AchievementQueue.EnqueueCompleteSkilltree(currentSkillwheel.Wheel[currentSkillwheel.secondType].Entries);
    AppCache.Instance.AchievementQueue.EnqueueCompleteSkilltree(currentSkillwheel.Wheel[currentSkillwheel.extendedType].Entries);

    // Closes the wheel after every swap that reached this point.
    DeactivateSkillWheel();
  }

  /// <summary>
  /// Finds the model with this tier and class, then the button with the model's Index; failing
  /// that, it takes the button whose Index equals the first argument, so callers can address a
  /// button directly. Empty draws blank the button and drop its click handlers. Non-empty draws
  /// need a matching model and otherwise change nothing.
  /// </summary>
  private void UpdateDisplay(int tierIDorIndex, bool empty, EClassTypeId classType)
  {
    SkillModel currentSkillModel =
      m_skillWheelModels.FirstOrDefault(_skillModel => _skillModel.TierID == tierIDorIndex && _skillModel.ClassTypeID == classType);

    SkillWheelButton currentSkillWheelButton = null;
    if (currentSkillModel != null)
    {
      currentSkillWheelButton = m_skillWheelButtons.FirstOrDefault(_skillWheelButton => _skillWheelButton.Index == currentSkillModel.Index);
    }
    if (currentSkillWheelButton == null)
    {
      currentSkillWheelButton = m_skillWheelButtons.FirstOrDefault(_skillWheelButton => _skillWheelButton.Index == tierIDorIndex);
    }

    if (currentSkillWheelButton == null)
      return;

    if (empty)
    {
      currentSkillWheelButton.SkillIcon.mainTexture = null;

      currentSkillWheelButton.EventTrigger.onClick.Clear();

      currentSkillWheelButton.empty = true;
      currentSkillWheelButton.locked = false;
      currentSkillWheelButton.entry.TierID = 0;
      currentSkillWheelButton.entry.IsEmpty = true;
    }
    else
    {
      if (currentSkillModel != null)
      {
        SkillWheelExtensions.SetIcon(currentSkillWheelButton.SkillIcon, currentSkillModel.TierID, currentSkillModel.ClassTypeID);

        currentSkillWheelButton.EventTrigger.onClick.Add(new EventDelegate(ClickedSkillWheelButton));
        currentSkillWheelButton.empty = false;
        // A button counts as locked while its model's collider is enabled, which stops
        // ClickedSkillWheelButton from starting a swap.
        currentSkillWheelButton.locked = currentSkillModel.Collider.enabled;
        currentSkillWheelButton.entry.TierID = currentSkillModel.TierID;
        currentSkillWheelButton.entry.IsEmpty = false;

        // The model icon is shown fully opaque with its golden frame hidden, and the model gets a
        // click handler for ClickedSkillModel.
        currentSkillModel.SkillIcon.alpha = 1F;
        currentSkillModel.GoldenFrame.alpha = 0F;

        currentSkillModel.EventTrigger.onClick.Add(new EventDelegate(ClickedSkillModel));
        currentSkillModel.enabled = true;
      }
    }
  }

  private void SendDataAsynchronous()
  {
    Assassin currentAssassin = AppCache.Instance.UserHandler.ActiveAssassin;
    SkillWheel currentSkillwheel = SkillWheelManager.Singleton.GetCurrentSkillWheel();

    // On a null response, an error goes to both the console and the notification area and the
    // assassin is left unchanged. Otherwise the assassin stores the wheel captured before sending,
    // along with whether the first wheel is active.
    AsyncCallback asyncCB =
      delegate(IAsyncResult _result)
      {
        WebResponse response = TorbevoHTTPRequest.ResolveRequest(_result);

        if (response == null)
        {
          IUILocalizable notification = NotificationMapper.Get(ENotifications.Notify_Title_Error, ENotifications.Notify_Description_Error);

          UIMessageHandler.CreateConsoleMessage(notification);
          UIMessageHandler.CreateNotifyMessage(notification);

          return;
        }

        currentAssassin.SkillWheel = currentSkillwheel;
        currentAssassin.SelectedSkillWheel = SkillWheelManager.Singleton.IsFirstSkillWheelActive();
      };

    SkillWheelManager.Singleton.SynchronizeCurrentSkillwheel(asyncCB);
  }
  #endregion
}
