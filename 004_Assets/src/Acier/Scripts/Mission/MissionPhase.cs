using System;
using Mission;
using System.Diagnostics;
using Assets.Scripts.Mission.Mission;

using Assets.Scripts.Mission.UI;
using Debug = UnityEngine.Debug;
using UnityEngine;

namespace Assets.Scripts.Mission
{
    public partial class MissionPhase
    {
        public delegate void OnProgressHandler();
        private OnProgressHandler _onProgress;
        public event OnProgressHandler OnProgress
        {
            add { _onProgress+=value; }
            remove { _onProgress-=value; }
        }

        public MissionRoot Root { get; private set; }

        public SharedBaseLib.Core.BBList<IMissionBase> MissionEntries { get; private set; }

        public MissionPlayerSpawn MissionPlayerSpawn { get; private set; }

        readonly SharedBaseLib.Core.BBList<global::Mission.IObjectiveBase> m_objectives;
        readonly SharedBaseLib.Core.BBList<global::Mission.IObjectiveBase> m_updateObjectives;

        SharedBaseLib.Core.BBList<IMissionBase> m_newEntries;

        int m_lastUpdateTurn = -1;
        static Predicate<IObjectiveBase> s_isObjectiveFullfilled = IsObjectiveFullfilled;


        public MissionPhase(MissionRoot _root)
        {

        }

        public void Destroy()
        {
        }

        public void Revive()
        {
        }

        public void RemoveMissionEntry(IMissionBase _entry)
        {
        }

        public void Update()
        {
        }

        SharedBaseLib.Core.BBList<IMissionBase> m_EntriestoUnregister = null;

        
        public void OnWidgetPress(string _path)
        {
        }

        public void FinalizeProgress()
        {
        }
    }


}
