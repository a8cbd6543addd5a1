using System;
using System.Collections.Generic;
using System.Reflection;
using Mission;
using SharedDataLib.Mission;

namespace Assets.Scripts.Mission
{
    public partial class MissionPhase
    {
        /// <summary>
        /// The data node each mission entry was read from.
        /// </summary>
        private readonly Dictionary<IMissionBase, MissionBaseData> m_entryData = new Dictionary<IMissionBase, MissionBaseData>();

        /// <summary>
        /// Whether the objective is decided as fulfilled.
        /// </summary>
        static bool IsObjectiveFullfilled(IObjectiveBase _objective)
        {
            return _objective.Result == EObjectiveResult.Fulfilled;
        }

        /// <summary>
        /// The data node of a mission behaviour: MissionBase&lt;TData&gt;.GetData() or its Data property.
        /// </summary>
        static MissionBaseData ReadNodeData(IMissionBase _entry)
        {
            Type type = _entry.GetType();
            // GetData() with no parameters is tried first and the Data property second; the result
            // is null when neither exists or the value is no MissionBaseData.
            MethodInfo getData = type.GetMethod("GetData", Type.EmptyTypes);
            if (getData != null)
            {
                return getData.Invoke(_entry, null) as MissionBaseData;
            }
            PropertyInfo data = type.GetProperty("Data", BindingFlags.Public | BindingFlags.Instance);
            return data != null ? data.GetValue(_entry, null) as MissionBaseData : null;
        }

        MissionBaseData GetNodeData(IMissionBase _entry)
        {
            MissionBaseData data;
            // Entries not recorded at construction give null here, and callers read null as active
            // from the start and not primary.
            m_entryData.TryGetValue(_entry, out data);
            return data;
        }

        /// <summary>
        /// Whether the entry is active from the start (it waits for no other node).
        /// </summary>
        bool IsInitiallyActive(IMissionBase _entry)
        {
            MissionBaseData data = GetNodeData(_entry);
            // An ActivateAtId of zero or below means there is no node to wait for; entries without
            // data also start active.
            return data == null || data.ActivateAtId <= 0;
        }

        /// <summary>
        /// Whether the objective is one of the mission's primary objectives.
        /// </summary>
        public bool IsPrimary(IObjectiveBase _objective)
        {
            ObjectiveBaseData data = GetNodeData(_objective) as ObjectiveBaseData;
            return data != null && data.IsPrimaryObjective;
        }

        static void Activate(IMissionBase _entry)
        {
            // The IsActive check keeps an entry that is already active from getting OnPreActivate
            // and OnActivate again.
            if (!_entry.IsActive)
            {
                _entry.OnPreActivate();
                _entry.OnActivate();
            }
        }

        /// <summary>
        /// An objective is decided: the nodes that wait for it (ActivateAtId, onSuccess/onFail) are activated
        /// at the next update, those removed with it (RemoveAtId) are taken out.
        /// </summary>
        void OnObjectiveStateChanged(IObjectiveBase _objective)
        {
            ObjectiveBaseData data = GetNodeData(_objective) as ObjectiveBaseData;
            bool fulfilled = _objective.Result == EObjectiveResult.Fulfilled;
            bool failed = _objective.Result == EObjectiveResult.Failed;
            // Only a fulfilled or failed result moves the mission on; other results and objectives
            // without objective data change nothing.
            if (data == null || (!fulfilled && !failed))
            {
                return;
            }
            // A next id of zero or below means this outcome names no follow-up node.
            long next = fulfilled ? data.OnSuccessId : data.OnFailId;
            foreach (IMissionBase entry in MissionEntries)
            {
                MissionBaseData entryData = GetNodeData(entry);
                if (entryData == null || entry == _objective)
                {
                    continue;
                }
                // ActivateAtId waits for success only, while onSuccess/onFail name the node to
                // start for either outcome.
                if ((fulfilled && entryData.ActivateAtId == data.ID) || (next > 0 && entryData.ID == next))
                {
                    // Queued instead of activated here, so no activation runs inside the state
                    // change; Update activates the queue on its next call.
                    m_newEntries.Add(entry);
                }
                if (fulfilled && entryData.RemoveAtId == data.ID)
                {
                    // Only queued as well, so MissionEntries is not changed while this loop
                    // enumerates it.
                    RemoveMissionEntry(entry);
                }
            }
        }
    }
}
