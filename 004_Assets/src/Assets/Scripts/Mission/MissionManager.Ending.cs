using System;
using AcierProtocol;
using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Network;
using Assets.Scripts.UI.ScreenManager;
using Assets.Scripts.UI.State.ProfileManager;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Assets.Scripts.Mission
{
    public partial class MissionManager
    {
        /// <summary>
        /// The rewards the game server answered the mission's end with; they carry the result sent and the profile
        /// as it was before.
        /// </summary>
        public AcierProtocol.MissionReward MissionReward { get; private set; }

        /// <summary>
        /// The result the game server receives: the counters the player's MissionResult kept during the mission.
        /// </summary>
        static AcierProtocol.MissionResult ToProtocol(IReadOnlyMissionResult _result)
        {
            AcierProtocol.MissionResult result = new AcierProtocol.MissionResult();
            // A missing result still yields a result with default counters, and that result is
            // sent.
            if (_result == null)
            {
                return result;
            }
            result.assassinationCount = _result.AssassinationCount;
            result.combatCount = _result.CombatCount;
            result.conqueredEnemyCount = _result.ConqueredEnemyCount;
            result.enterGroundCount = _result.EnterGroundCount;
            result.enterRoofCount = _result.EnterRoofCount;
            result.fledCount = _result.FledCount;
            result.killedEnemyCount = _result.KilledEnemyCount;
            result.lowestBaseHealth = _result.LowestBaseHealth;
            result.lowestBaseHealthMax = _result.LowestBaseHealthMax;
            result.usedHidingSpotCount = _result.UsedHidingSpotCount;
            result.usedSkillsCount = _result.UsedSkillsCount;
            // Only levels with a count above zero are sent, so a missing level means zero. For
            // example, counts of 3 and 0 for two levels yield one entry.
            foreach (EAlertLevel level in Enum.GetValues(typeof(EAlertLevel)))
            {
                int count = _result.GetNotoriety(level);
                if (count > 0)
                {
                    result.notorietyStats.Add(new AcierProtocol.MissionResult.NotorietyStats { level = level, num = count });
                }
            }
            foreach (SharedDataLib.Mission.Globals.EHotspot hotspot in Enum.GetValues(typeof(SharedDataLib.Mission.Globals.EHotspot)))
            {
                int count = _result.GetUsedHotspotCount(hotspot);
                if (count > 0)
                {
                    // The hotspot is sent under its enum member's name, so renaming a member
                    // changes what the server receives.
                    result.hotspotStats.Add(new AcierProtocol.MissionResult.HotspotStats { hotspotName = hotspot.ToString(), num = count });
                }
            }
            return result;
        }

        /// <summary>
        /// Sends the mission's end with the opened mission's token: won when it was completed, with the player's result.
        /// </summary>
        void SendEndMission(ProfileManager _profile)
        {
            IMissionResultCarrier carrier = LogicMain.PlayerEntity;
            AcierProtocol.MissionResult result = ToProtocol(carrier != null ? carrier.MissionResult : null);
            // The profile is captured before the request so the reward can carry the profile as it
            // was before the end.
            UserProfile oldProfile = _profile.UserProfile;
            // The outcome is captured now; the answer uses this value even if m_isMissionCompleted
            // changes before it arrives.
            bool won = m_isMissionCompleted;
            // Reads the ticket's Value, so the caller must check first that the ticket is set and
            // valid, as EndMission does.
            _profile.EndMission(result, _profile.MissionTicket.Value, won, _ar => OnEndMissionAnswered(_ar, result, oldProfile, won));
            // Clearing the ticket right after sending means a later EndMission finds no ticket and
            // sends nothing.
            _profile.MissionTicket = null;
        }

        /// <summary>
        /// The game server answered the mission's end: its rewards are shown by the debriefing.
        /// </summary>
        void OnEndMissionAnswered(IAsyncResult _result, AcierProtocol.MissionResult _missionResult, UserProfile _oldProfile, bool _won)
        {
            IAsyncDataResult<EndMissionResponse> answer = _result as IAsyncDataResult<EndMissionResponse>;
            // A failed call or an answer of another type gives no response; then no reward is kept
            // and no debriefing shows.
            EndMissionResponse response = answer != null && answer.EndGetResult() == null ? answer.Result() : null;
            if (response == null || response.missionReward == null)
            {
                return;
            }
            MissionReward = response.missionReward;
            MissionReward.MissionResult = _missionResult;
            MissionReward.OldUserProfile = _oldProfile;
            ShowDebriefing(_won, MissionReward);
        }

        /// <summary>
        /// Shows the debriefing of the ended mission with its rewards (its half waits for the debriefing to build).
        /// </summary>
        partial void ShowDebriefing(bool _missionCompleted, AcierProtocol.MissionReward _reward);

        /// <summary>
        /// Takes the debriefing away (its half waits for the debriefing to build).
        /// </summary>
        partial void HideDebriefing();

        /// <summary>
        /// Restarts the mission from its start (a quick restart: no introduction), from the mission tree already read.
        /// </summary>
        public void Retry()
        {
            HideDebriefing();
            PrepareMissionLoad(true);
            // A quick restart: the introduction is skipped and the state becomes Reloading.
            SceneLoader.Instance.LoadScene();
        }

        /// <summary>
        /// Leaves the mission for the Animus, the hub: its mission loads in the hub's scene, which opens at the globe.
        /// </summary>
        public void GoToAnimus()
        {
            HideDebriefing();
            // The debriefing is already gone when no Startup or Animus description is found, so
            // the player is left on the mission with only the log.
            Startup startup = Object.FindObjectOfType<Startup>();
            FensaZa.Provider.MissionList.MissionDescExt animus = startup != null ? startup.AnimusDesc : null;
            if (animus == null)
            {
                Debug.LogError("No Animus mission to return to");
                return;
            }
            // Set before the hub loads so that it opens at the era screen.
            UIScreenManager.Instance.StartUpScreen = EScreenID.MissionEra;
            PrepareMissionLoad(false);
            SceneLoader.Instance.PrepareScene(animus, false);
        }

    }
}
