/*
 * Opens the selected mission on the server from the loadout screen's button, then starts loading
 * it. A click counts only while no result is held and the button is enabled, and the button stays
 * disabled until a failure enables it again. SendMissionDataAsync finds the mission in the profile
 * by id or base name, or fetches it by name first. It then opens it with the current assassin and
 * a valid hireling. OpenMissionFinished keeps the result, finds the mission by the token's id and
 * loads its XML from Resources under Missions/. LoadMission hands that XML to the mission manager,
 * the download screen and the scene loader. Activating the parent screen clears the held result
 * and enables the button.
 */
using System;
using AcierProtocol;
using Assets.Scripts.Network;
using Assets.Scripts.UI.Behaviours;
using Assets.Scripts.UI.Loading;
using Assets.Scripts.UI.NGUIExtensions;
using Assets.Scripts.UI.ScreenManager;
using Assets.Scripts.UI.State;
using Assets.Scripts.UI.State.ProfileManager;
using Assets.Scripts.UI.Types;
using Mission;
using UnityEngine;

namespace Assets.Scripts.UI.LoadoutScreen
{
    public class LoadoutScreenDataToServer : MonoBehaviour
    {
        [SerializeField]
        private UIButton m_button;

        private UIScreen m_screen;

        private IAsyncDataResult<OpenMissionResponse> missionData;

        private void Start()
        {
            // This object and its parents are searched, so the screen can sit higher in the
            // hierarchy.
            m_screen = GetComponentInParent<UIScreen>();
            if (m_screen != null)
            {
                m_screen.OnScreenActivate += OnScreenActivated;
            }
        }

        private void OnEnable()
        {
            if (m_button != null)
            {
                // OnEnable and OnDisable add and remove the handler in pairs, so it is attached
                // once for each period the component is enabled.
                EventDelegate.Add(m_button.onClick, OnButtonClick);
            }
        }

        private void OnDestroy()
        {
            if (m_screen != null)
            {
                m_screen.OnScreenActivate -= OnScreenActivated;
            }
        }

        private void OnDisable()
        {
            if (m_button != null)
            {
                EventDelegate.Remove(m_button.onClick, OnButtonClick);
            }
        }

        private void OnScreenActivated()
        {
            // A mission not opened yet (or refused) can be opened again.
            missionData = null;
            // Activation also enables the button, whatever state an earlier request left it in.
            m_button.isEnabled = true;
        }

        private void OnButtonClick()
        {
            // A held result means a mission was already opened since the last activation. The
            // disabled check drops clicks while a request is pending.
            if (missionData != null || !m_button.isEnabled)
            {
                return;
            }
            // The button is disabled before the request is sent, so further clicks are ignored
            // until a callback enables it again.
            m_button.isEnabled = false;
            SendMissionDataAsync();
        }

        /// <summary>
        /// Opens the selected mission on the server with the current assassin and the hireling chosen, if any. A story
        /// mission the profile does not hold yet is first got by its name.
        /// </summary>
        private void SendMissionDataAsync()
        {
            ProfileManager profile = ProfileManager.Instance;
            UIMissionId missionId = StateManager.Instance.EraSelection.LocationSelection.MissionSelection.MissionID;
            // The selection's Value may be either the mission's id or its base name, so both are
            // tried.
            AcierProtocol.Mission mission = profile.UserProfile.missions.missions.Find(_m => _m.id == missionId.Value || _m.baseName == missionId.Value);
            if (mission == null)
            {
                profile.GetMissionByName(missionId.Value, delegate(IAsyncResult _ar)
                {
                    // A non-null EndGetResult is treated as an error, the same way
                    // OpenMissionFinished treats it. The button is enabled again and nothing is
                    // retried.
                    if (((IAsyncDataResult<CheatResponse>)_ar).EndGetResult() != null)
                    {
                        m_button.isEnabled = true;
                        return;
                    }
                    // On success the search in the profile runs again. If the mission is still not
                    // there, it is requested by name again.
                    SendMissionDataAsync();
                });
                return;
            }
            UIAssasinId assassin = profile.CurrentAssassinId;
            UIAssasinId hireling = profile.LastSelectedHirleingId;
            // A missing assassin is sent as null. A hireling is sent only when one is selected and
            // Valid.
            profile.OpenMission(mission.id, assassin != null ? assassin.Value : null, hireling != null && hireling.Valid ? hireling.Value : null, OpenMissionFinished);
        }

        private void OpenMissionFinished(IAsyncResult _asyncResult)
        {
            IAsyncDataResult<OpenMissionResponse> result = (IAsyncDataResult<OpenMissionResponse>)_asyncResult;
            // An error, a missing response or a response without a mission token all count as
            // failure, and the button is enabled again.
            if (result.EndGetResult() != null || result.Result() == null || result.Result().missionToken == null)
            {
                m_button.isEnabled = true;
                return;
            }
            // The result is kept before loading, so clicks stay blocked until the screen activates
            // again.
            missionData = result;
            AcierProtocol.Mission mission = ProfileManager.Instance.UserProfile.missions.missions.Find(_m => _m.id == result.Result().missionToken.missionId);
            // Resources.Load returns null when no asset has that path. An unknown mission also
            // gives null.
            TextAsset missionXml = mission != null ? UnityEngine.Resources.Load<TextAsset>("Missions/" + mission.baseName) : null;
            LoadMission(missionXml != null ? missionXml.text : null);
        }

        /// <summary>
        /// Loads the opened mission from its XML: the mission manager gets ready, the scene loader reads the mission
        /// and loads its scene, once the download screen that shows its progress
        /// is open.
        /// </summary>
        private void LoadMission(String missionXml)
        {
            if (String.IsNullOrEmpty(missionXml))
            {
                // Nothing is loaded when no XML text was found.
                return;
            }
            Assets.Scripts.Mission.MissionManager.Instance.PrepareMissionLoad(false);
            Assets.Scripts.Mission.UI.UIDownloadScreen.Instance.Open();
            // Scene preparation goes through the scheduler under the UI budget instead of being
            // called here. The download screen has already been opened on the line before.
            Assets.Scripts.Mission.UI.GameScheduler.Instance.AddOnce(delegate
            {
                Assets.Scripts.Mission.SceneLoader.Instance.PrepareScene(missionXml, false);
            }, Assets.Scripts.Mission.UI.TimeBudgetManager.EType.UI);
        }
    }
}
