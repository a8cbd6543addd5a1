using Assets.Scripts.UI.Ingame.Behaviours;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Assets.Scripts.Mission
{
    public partial class MissionManager
    {
        /// <summary>
        /// The in-mission debriefing's prefab, loaded when the mission's end is answered.
        /// </summary>
        private const string c_debriefingPrefab = "UI/HUD/UIDebriefing";

        /// <summary>
        /// The debriefing shown once the mission's end is answered.
        /// </summary>
        public UIDebriefingBehaviour Debriefing { get; private set; }

        /// <summary>
        /// Shows the debriefing of the ended mission with its rewards: returning leads to the Animus, retrying
        /// restarts the mission.
        /// </summary>
        partial void ShowDebriefing(bool _missionCompleted, AcierProtocol.MissionReward _reward)
        {
            // The debriefing is built once and reused on later ends until HideDebriefing destroys
            // it.
            if (Debriefing == null)
            {
                GameObject prefab = Resources.Load<GameObject>(c_debriefingPrefab);
                if (prefab == null)
                {
                    Debug.LogError("No debriefing at " + c_debriefingPrefab);
                    // Debriefing stays null, so the next call tries the load again.
                    return;
                }
                GameObject debriefing = Object.Instantiate(prefab);
                debriefing.name = prefab.name;
                // Passing true finds the component even on an inactive child.
                Debriefing = debriefing.GetComponentInChildren<UIDebriefingBehaviour>(true);
                Debriefing.Init();
                Debriefing.OnReturnTapped = GoToAnimus;
                Debriefing.OnRetryTapped = Retry;
            }
            // Data is set on every call, so a reused debriefing shows the latest end.
            Debriefing.SetData(_missionCompleted, SceneLoader.Instance != null ? SceneLoader.Instance.CurrentMissionDescription : null);
            Debriefing.MissionRewardData = _reward;
            Debriefing.SetMode(UIDebriefingBehaviour.DisplayMode.New);
        }

        partial void HideDebriefing()
        {
            if (Debriefing != null)
            {
                // Destroys the whole instantiated hierarchy, not just the component's object;
                // clearing the property lets the next end build it anew.
                Object.Destroy(Debriefing.transform.root.gameObject);
                Debriefing = null;
            }
        }
    }
}
