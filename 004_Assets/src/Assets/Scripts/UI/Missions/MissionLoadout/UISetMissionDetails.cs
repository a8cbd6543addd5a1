/*
 * Holds the widgets of a mission detail panel as public fields assigned in the inspector. These
 * are labels for the title, briefing and short text, a type sprite, a district banner, difficulty
 * sprites, challenge objects, a collectibles parent and a table, plus counts of challenges and
 * collectibles.
 */
using Assets.Scripts.Database;
using Assets.Scripts.UI.ScreenManager;

using UnityEngine;

namespace Assets.Scripts.UI.Missions.MissionLoadout
{
    public class UISetMissionDetails : MonoBehaviour
    {
        #region public

        public UILabel MissionBriefing;
        public UILabel MissionTitle;
        public UISprite MissionType;
        public UILabel ShortMissionText;
        public UITexture DistrictBanner;
        public UISprite[] DifficultyIndicaters;
        public GameObject[] ChallengeElements;
        public GameObject CollectiblesParent;
        public GameObject Label;
        public UITable Table;

        public int NumberOfChallenges;
        public int NumberOfCollectibles;

        #endregion

        #region private methods

        void Start()
        {
        }

        void OnDestroy()
        {
        }

        private void OnMissionChanged()
        {
        }
        #endregion
    }
}
