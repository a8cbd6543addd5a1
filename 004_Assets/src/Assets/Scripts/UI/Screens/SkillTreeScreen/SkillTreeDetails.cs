/*
 * Runs the skill tree screen: it owns the SkillTreeData, wires every sub handler to it, and turns
 * their button events into ProfileManager requests. Awake creates the data and hooks the parent
 * UIScreen's activate and deactivate events. Activation first initialises every handler and then
 * subscribes to their events; deactivation does the reverse. Training checks skill points and
 * funds first, and instant training checks funds only; each shows a popup instead of sending when
 * something is short. Every reply goes through OnActionCallback, which shows a refusal popup on
 * error and always raises onDataChanged so every handler redraws.
 */
using System.Collections.Generic;

using AcierProtocol;
using static AcierProtocol.AssassinSkillInTraining;
using ProtoBuf;

using UnityEngine;

using static Assets.Scripts.Mission.Definitions.SkillData;
using Assets.Scripts.Mission.Logic.Stats;
using Assets.Scripts.UI.EnvironmentBridge;
using Assets.Scripts.UI.Localization;
using Assets.Scripts.UI.ScreenManager;
using Assets.Scripts.UI.Screens.Popup;
using static Assets.Scripts.UI.Screens.Popup.PopUpConfiguration;
using Assets.Scripts.UI.Screens.SkillTreeScreen;
using Assets.Scripts.UI.Types;
using Assets.Scripts.UI.Utils;
using Assets.Scripts.UI.Utils.Extensions;

using FensaZa;
using Assets.Scripts.UI.State.ProfileManager;

namespace Assets.Scripts.UI.Screens.SkillTreeScreen
{
	public class SkillTreeDetails : MonoBehaviour
	{
		public List<EventDelegate> onChooseClass;
		[SerializeField]
		private SkillPointsHandler m_pointsHandler;

		[SerializeField]
		private AbortHandler m_abortHandler;

		[SerializeField]
		private TimeBarHandler m_timeBarHandler;

		[SerializeField]
		private TrainButtonHandler m_trainButtonHandler;

		[SerializeField]
		private TabHandler m_tabHandler;

		[SerializeField]
		private Panelhandler m_panelHandler;

		[SerializeField]
		private SkillTreeHandler m_treeHandler;

		[SerializeField]
		private SecondClassHandler m_classHandler;

		private UIScreen m_screen;
		/// <summary>
		/// Created once in Awake and kept for the component's life; the handlers receive it on each
		/// activation and drop it on deactivation.
		/// </summary>
		private SkillTreeData m_data;

		private static readonly StringId s_notEnoughFundsHeading = new StringId("mta_common_not_enough_funds_header");
		private static readonly StringId s_notEnoughFundsText = new StringId("mta_common_not_enough_funds");
		private static readonly StringId s_refusedHeading = new StringId("mta_common_error_header");
		private static readonly StringId s_noSkillPointsHeading = new StringId("mta_skill_no_points_header");
		private static readonly StringId s_noSkillPointsText = new StringId("mta_skill_no_points");

        private void Awake()
        {
            m_screen = GetComponentInParent<UIScreen>();
            m_data = new SkillTreeData();
            // Without a parent UIScreen nothing calls InitScreen, so the handlers are never
            // initialised.
            if (m_screen != null)
            {
                m_screen.OnScreenActivate += OnScreenActivate;
                m_screen.OnScreenDeActivate += OnScreenDeActivate;
            }
        }

		private void OnDestroy()
		{
		    if (m_screen != null)
		    {
		        m_screen.OnScreenActivate -= OnScreenActivate;
		        m_screen.OnScreenDeActivate -= OnScreenDeActivate;
		    }
		    // Unsubscribes here too, in case the object is destroyed while active;
		    // DisableListeners skips the work when its references are already gone.
		    DisableListeners();
		}

		private void OnScreenActivate()
		{
		    // InitScreen comes first: it resets the selection to the base class and calls each
		    // handler's Init before this class subscribes to their events.
		    InitScreen(m_data);
		    EnableListeners();
		}
		private void OnScreenDeActivate()
		{
		    // Unsubscribes before PurgeScreen clears the handlers, which reverses the order used
		    // on activation.
		    DisableListeners();
		    PurgeScreen();
		}
		private void OnResetPoints()
		{
		    ResetPoints();
		}
		
		private void OnAbort()
		{
		    Abort();
		}

		private void OnTrain()
		{
		    // Null when no skill is selected or the statics have no data for the next level, for
		    // example a skill at level 5 whose training data only goes up to level 5.
		    TrainingCost cost = m_data.NextLevelCost;
		    if (cost == null)
		    {
		        return;
		    }
		    if (m_data.Assassin.skillPoints < 1)
		    {
		        // note: a level trained costs a skill point besides its resources
		        ShowInsufficientFundsPopUp(null, null, null, s_noSkillPointsHeading, s_noSkillPointsText);
		        return;
		    }
		    if (!CanAfford(cost.Resources))
		    {
		        // The popup lists the costs. The skill point check comes first, so a player short
		        // on both sees only the skill point message.
		        ShowInsufficientFundsPopUp(null, null, cost.Resources, s_notEnoughFundsHeading, s_notEnoughFundsText);
		        return;
		    }
		    Train();
		}
        #region help method
        private void ShowInsufficientFundsPopUp(ISkillDefinition _skillDef, Utils.Extensions.SkillData[] _skillDatas, List<Resource> _costs, StringId _heading, StringId _description)
        {
            // Builds an error-style popup with no action buttons, only a close button; the cost
            // list is added after the configuration is built.
            PopUpConfiguration configuration = new PopUpConfiguration
            {
                Heading = _heading.GetLocalizedString(),
                Data = new Popup.ErrorPopup.ErrorContent.ErrorData { Description = _description.GetLocalizedString() },
                Buttons = new PopUpButtonConfiguration[0],
                ShowCloseButton = true,
            };
            PopupUtils.AddCost(configuration, _costs);
            UIScreenManager.Instance.ShowPopUpScreen(configuration);
        }

        private void ShowTrainPopup(ISkillDefinition _skillDef ,Utils.Extensions.SkillData _skillData, Utils.Extensions.TrainingCost _cost)
		{

		}

		private void OnInstantTrain()
		{
		    // Null when no skill is training, or when the training's next level has no quick
		    // finish cost in the statics.
		    List<Resource> cost = m_data.QuickFinishCost;
		    if (cost == null)
		    {
		        return;
		    }
		    if (!CanAfford(cost))
		    {
		        ShowInsufficientFundsPopUp(null, null, cost, s_notEnoughFundsHeading, s_notEnoughFundsText);
		        return;
		    }
		    // Only the hard currency entry goes to the server. If the list has none, Find gives
		    // null and InstantTrain sends 0.
		    InstantTrain(cost.Find(_r => _r.type == EResourceType.HardCurrency));
		}

		private void OnSelectSecondClass()
		{
		    // Reached from TabHandler's onSelectSecondClass, which is raised when the second tab
		    // is pressed while the assassin has no extended class.
		    m_classHandler.Visible = true;
		}
        private void OnSecondClassSelected()
        {
            SetSecondClassAfterConfirmation();
        }
        
        private void SetSecondClassAfterConfirmation()
        {
            Assassin assassin = m_data.Assassin;
            if (assassin == null || m_classHandler.SelectedClass == Assassin.EClassTypeId.None)
            {
                return;
            }
            // Sends the picked class to ProfileManager; the reply comes back through
            // OnActionCallback like the other requests.
            ProfileManager.Instance.SetExtendedClass(assassin.id, m_classHandler.SelectedClass, OnActionCallback);
        }

		private void OnProfileUpdate()
		{
		    ReloadScreen();
		}
		
		private void OnClassSelectionChange()
		{
		    // Any change of the selected class closes the class picker.
		    m_classHandler.Visible = false;
		}

		/// <summary>
		/// _tierIndex is the 1-based tier id from SkillTreeHandler; the unlock goes to the tree of
		/// the selected class.
		/// </summary>
		private void OnUnlockTier(int _tierIndex)
		{
		    Assassin assassin = m_data.Assassin;
		    if (assassin == null)
		    {
		        return;
		    }
		    UnlockTierAsync(new UIAssasinId(assassin.id), _tierIndex, m_data.SelectedSkillClass);
		}

		private void OnUnlockSkill()
		{
		    Assassin assassin = m_data.Assassin;
		    int tierId;
		    SkillType type;
		    m_data.SelectedPosition(out tierId, out type);
		    // A tierId of 0 means no skill is selected.
		    if (assassin == null || tierId == 0)
		    {
		        return;
		    }
		    // A skill in a locked tier is unlocked by unlocking its tier; only a skill whose tier
		    // is already owned goes through UnlockPassiveSkill.
		    if (m_data.Tier(tierId) == null)
		    {
		        UnlockTierAsync(new UIAssasinId(assassin.id), tierId, m_data.SelectedSkillClass);
		        return;
		    }
		    UnlockSkillAsync(new UIAssasinId(assassin.id), tierId, m_data.SelectedSkillClass);
		}

		private void EnableListeners()
		{
		    ChangeListeners((_list, _callback) => EventDelegate.Add(_list, _callback));
		    // This is a single delegate, not an event list: assigning it replaces any earlier
		    // handler, and DisableListeners sets it back to null.
		    m_treeHandler.OnUnlockHandler = OnUnlockTier;
		    AppCache.Instance.UserHandler.AddOnProfileLoadListener(OnProfileUpdate);
		}

		private void DisableListeners()
		{
		    // Guards calls from OnDestroy made before Awake set m_data, or after the serialized
		    // handler has been destroyed.
		    if (m_trainButtonHandler == null || m_data == null)
		    {
		        return;
		    }
		    ChangeListeners((_list, _callback) => EventDelegate.Remove(_list, _callback));
		    m_treeHandler.OnUnlockHandler = null;
		    AppCache.Instance.UserHandler.RemoveOnProfileLoadListener(OnProfileUpdate);
		}

		/// <summary>Adds each of the screen's answers to the event it answers (or removes it), by the change given.</summary>
		private void ChangeListeners(System.Action<List<EventDelegate>, EventDelegate.Callback> _change)
		{
		    // Add and Remove both go through this one list of pairs, so every pair added on
		    // activation is removed on deactivation.
		    _change(m_trainButtonHandler.onTrain, OnTrain);
		    _change(m_trainButtonHandler.onInstantTrain, OnInstantTrain);
		    _change(m_trainButtonHandler.onUnlockSkill, OnUnlockSkill);
		    _change(m_abortHandler.onClick, OnAbort);
		    _change(m_pointsHandler.onResetPoints, OnResetPoints);
		    _change(m_tabHandler.onSelectSecondClass, OnSelectSecondClass);
		    _change(m_classHandler.onClassSelected, OnSecondClassSelected);
		    _change(m_data.onClassSelectionChanged, OnClassSelectionChange);
		}
		#endregion help method
		#region general screen method
		private void ReloadScreen()
		{
		    // Raises onDataChanged, and every subscribed handler rereads the profile through
		    // SkillTreeData.
		    m_data.Update();
		}

		private void InitScreen(SkillTreeData _data)
		{
		    // Resets the selection to the base class with no skill, without firing events; the
		    // Update at the end then draws every handler once.
		    _data.Clear();
		    m_pointsHandler.Init(_data);
		    m_abortHandler.Init(_data);
		    m_timeBarHandler.Init(_data);
		    m_trainButtonHandler.Init(_data);
		    m_tabHandler.Init(_data, this);
		    m_treeHandler.Init(_data);
		    m_classHandler.Init(_data);
		    // The panel handler is optional; every other handler field is used without a check.
		    if (m_panelHandler != null)
		    {
		        m_panelHandler.Init(_data, m_tabHandler);
		    }
		    _data.Update();
		}

		private void PurgeScreen()
		{
		    m_pointsHandler.Clear();
		    m_abortHandler.Clear();
		    m_timeBarHandler.Clear();
		    m_trainButtonHandler.Clear();
		    m_tabHandler.Clear();
		    m_treeHandler.Clear();
		    m_classHandler.Clear();
		    if (m_panelHandler != null)
		    {
		        m_panelHandler.Clear();
		    }
		}

		private void ResetScreen()
		{

		}
		#endregion general screen method
		#region network method
		private void Train()
		{
		    Assassin assassin = m_data.Assassin;
		    int tierId;
		    SkillType type;
		    m_data.SelectedPosition(out tierId, out type);
		    if (assassin == null || tierId == 0)
		    {
		        return;
		    }
		    // SelectedSkillClass tells the server whether the tier belongs to the base tree or the
		    // extended tree.
		    ProfileManager.Instance.TrainAssassin(assassin.id, m_data.SelectedSkillClass, tierId, type, OnActionCallback);
		}

        private void InstantTrain(Resource _cost)
        {
            Assassin assassin = m_data.Assassin;
            if (assassin == null)
            {
                return;
            }
            ProfileManager.Instance.QuickFinishTraining(assassin.id, _cost == null ? 0 : (int)_cost.amount, OnActionCallback);
        }

		private void Abort()
		{
		    Assassin assassin = m_data.Assassin;
		    if (assassin == null || assassin.assassinSkillInTraining == null)
		    {
		        return;
		    }
		    ProfileManager.Instance.AbortTraining(assassin.id, OnActionCallback);
		}

		private void ResetPoints()
		{
		    Assassin assassin = m_data.Assassin;
		    if (assassin == null)
		    {
		        return;
		    }
		    ProfileManager.Instance.ResetSkillTree(assassin.id, OnResetSkillPointsCallback);
		}

        private void UnlockTierAsync(UIAssasinId _assassin, int _tierId, AcierProtocol.AssassinSkillInTraining.SkillClass _class)
        {
            // The UIAssasinId wrapper is unwrapped to its raw id for the request.
            ProfileManager.Instance.UnlockTier(_assassin.Value, _tierId, _class, OnUnlockTierCallback);
        }
        
        private void UnlockSkillAsync(UIAssasinId _assassin, int _tierId, AcierProtocol.AssassinSkillInTraining.SkillClass _class)
        {
            ProfileManager.Instance.UnlockPassiveSkill(_assassin.Value, _tierId, _class, OUnlockPassiveSkillCallback);
        }
		#endregion network method
        #region callbacks
        /// <summary>The answer to a skill tree request: the screen shows the profile that came back, or the server's refusal.</summary>
        private void OnActionCallback(System.IAsyncResult _ar)
        {
            System.Exception error = ErrorOf(_ar);
            if (error != null)
            {
                // The server's error message is used as a localization key for the popup text.
                ShowInsufficientFundsPopUp(null, null, null, s_refusedHeading, new StringId(error.Message));
            }
            // Reloads after errors too, so the screen shows the profile as it stands.
            ReloadScreen();
        }

        /// <summary>The error a ProfileManager call's result holds, or null.</summary>
        private static System.Exception ErrorOf(System.IAsyncResult _ar)
        {
            // Reads the error by reflection: the result's runtime type needs a method named
            // EndGetResult that can be invoked with no arguments. A missing method, or a result
            // that is not an Exception, gives null.
            System.Reflection.MethodInfo end = _ar == null ? null : _ar.GetType().GetMethod("EndGetResult");
            return end == null ? null : end.Invoke(_ar, null) as System.Exception;
        }

        /// <summary>Whether the profile has each of the costs.</summary>
        private static bool CanAfford(List<Resource> _costs)
        {
            UserProfile profile = AppCache.Instance.UserHandler.Profile;
            // No profile or no cost list counts as unaffordable; an empty cost list counts as
            // affordable.
            if (profile == null || _costs == null)
            {
                return false;
            }
            foreach (Resource cost in _costs)
            {
                // Soft and hard currency come from the profile's own fields. Any other type is
                // looked up in profile.resources and counts as 0 when it is absent or when that
                // list is null.
                long owned = cost.type == EResourceType.SoftCurrency ? profile.softCurrency : cost.type == EResourceType.HardCurrency ? profile.hardCurrency : 0;
                if (cost.type != EResourceType.SoftCurrency && cost.type != EResourceType.HardCurrency && profile.resources != null)
                {
                    Resource resource = profile.resources.resources.Find(_r => _r.type == cost.type);
                    owned = resource == null ? 0 : resource.amount;
                }
                // Example: a cost of 500 soft currency fails with 300 owned and passes with 500
                // owned.
                if (owned < cost.amount)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Each of these three callbacks hands its result to OnActionCallback unchanged.
        /// </summary>
        private void OUnlockPassiveSkillCallback(System.IAsyncResult _ar)
        {
            OnActionCallback(_ar);
        }
        private void OnUnlockTierCallback(System.IAsyncResult _ar)
        {
            OnActionCallback(_ar);
        }
        private void OnResetSkillPointsCallback(System.IAsyncResult _ar)
        {
            OnActionCallback(_ar);
        }
		#endregion callbacks
	}
}
