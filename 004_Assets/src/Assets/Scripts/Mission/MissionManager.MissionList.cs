using System.Collections.Generic;
using UnityEngine;
using MissionDescExt = FensaZa.Provider.MissionList.MissionDescExt;

namespace Assets.Scripts.Mission
{
    public partial class MissionManager
    {
        /// <summary>
        /// The game's missions (the list the start read), each knowing its place in it.
        /// </summary>
        public List<MissionDescExt> MissionList
        {
            get
            {
                Startup startup = Object.FindObjectOfType<Startup>();
                // A new list on every read, but with the same entries as Startup's list, so the
                // index written below also changes those entries.
                List<MissionDescExt> missions = startup != null && startup.Missions != null ? new List<MissionDescExt>(startup.Missions.Entries) : new List<MissionDescExt>();
                for (int i = 0; i < missions.Count; ++i)
                {
                    // The index is the entry's position in Startup's list, counted from 0.
                    missions[i].LevelIndex = i;
                }
                return missions;
            }
        }
    }
}
