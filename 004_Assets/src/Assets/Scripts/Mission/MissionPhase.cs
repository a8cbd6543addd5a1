/*
 * Runs one loaded mission. The constructor gathers every mission entry under the root, stores its
 * node data, lists its objectives and subscribes to their state changes, then activates the
 * entries that start active. Update, called by its owner each frame, first activates the entries
 * queued in m_newEntries, then drives the objectives and finally removes the entries that
 * RemoveMissionEntry queued. Destroy drops the subscriptions, deactivates the active entries and
 * empties every list.
 */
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

        /// <summary>
        /// Every objective found under the root; Revive, widget presses and AreObjectivesFullfilled
        /// walk this list.
        /// </summary>
        readonly SharedBaseLib.Core.BBList<global::Mission.IObjectiveBase> m_objectives;
        /// <summary>
        /// The objectives that Update drives; filled together with m_objectives and pruned with it
        /// when an entry is removed.
        /// </summary>
        readonly SharedBaseLib.Core.BBList<global::Mission.IObjectiveBase> m_updateObjectives;

        /// <summary>
        /// Entries waiting for Activate at the start of the next Update; the list is emptied once
        /// they have all been activated.
        /// </summary>
        SharedBaseLib.Core.BBList<IMissionBase> m_newEntries;

        /// <summary>
        /// Starts at -1 so the first Update always counts as a new turn, because Unity's frame
        /// count is never negative.
        /// </summary>
        int m_lastUpdateTurn = -1;
        /// <summary>
        /// Created once, so each AreObjectivesFullfilled call reuses this delegate instead of
        /// building a new one from the method group.
        /// </summary>
        static Predicate<IObjectiveBase> s_isObjectiveFullfilled = IsObjectiveFullfilled;


        public MissionPhase(MissionRoot _root)
        {
            Root = _root;
            MissionEntries = new SharedBaseLib.Core.BBList<IMissionBase>();
            m_objectives = new SharedBaseLib.Core.BBList<global::Mission.IObjectiveBase>();
            m_updateObjectives = new SharedBaseLib.Core.BBList<global::Mission.IObjectiveBase>();
            m_newEntries = new SharedBaseLib.Core.BBList<IMissionBase>();
            m_EntriestoUnregister = new SharedBaseLib.Core.BBList<IMissionBase>();
            // With no root the phase stays empty: it has no spawn point, entries or objectives, so
            // AreObjectivesFullfilled is false.
            if (_root == null)
            {
                return;
            }

            MissionPlayerSpawn = _root.GetComponentInChildren<MissionPlayerSpawn>(true);
            // Passing true includes entries on inactive GameObjects; the node data is stored
            // through the indexer, so a repeated entry overwrites its earlier data.
            foreach (IMissionBase entry in _root.GetComponentsInChildren<IMissionBase>(true))
            {
                MissionEntries.Add(entry);
                m_entryData[entry] = ReadNodeData(entry);
                IObjectiveBase objective = entry as IObjectiveBase;
                if (objective != null)
                {
                    m_objectives.Add(objective);
                    m_updateObjectives.Add(objective);
                    objective.OnStateChanged += OnObjectiveStateChanged;
                }
            }
            // Two passes, so every initially active entry is pre-activated before any of them is
            // activated.
            foreach (IMissionBase entry in MissionEntries)
            {
                if (IsInitiallyActive(entry))
                {
                    entry.OnPreActivate();
                }
            }
            foreach (IMissionBase entry in MissionEntries)
            {
                if (IsInitiallyActive(entry))
                {
                    entry.OnActivate();
                }
            }
        }

        /// <summary>
        /// The objectives of the mission.
        /// </summary>
        public SharedBaseLib.Core.BBList<IObjectiveBase> Objectives { get { return m_objectives; } }

        /// <summary>
        /// Whether every primary objective of the mission is fulfilled.
        /// </summary>
        public bool AreObjectivesFullfilled
        {
            get
            {
                System.Collections.Generic.List<IObjectiveBase> primaries = m_objectives.FindAll(IsPrimary);
                // With no primary objectives the result is false; for example, three primaries
                // with two fulfilled give false, and all three fulfilled give true.
                return primaries.Count > 0 && primaries.TrueForAll(s_isObjectiveFullfilled);
            }
        }

        public void Destroy()
        {
            foreach (IObjectiveBase objective in m_objectives)
            {
                // Handlers come off before deactivation, so state changes raised while entries
                // deactivate no longer reach this phase.
                objective.OnStateChanged -= OnObjectiveStateChanged;
            }
            foreach (IMissionBase entry in MissionEntries)
            {
                if (entry.IsActive)
                {
                    entry.OnDeactivate();
                }
            }
            MissionEntries.Clear();
            m_objectives.Clear();
            m_updateObjectives.Clear();
            m_newEntries.Clear();
            m_entryData.Clear();
        }

        /// <summary>
        /// Gives the failed objectives another try.
        /// </summary>
        public void Revive()
        {
            foreach (IObjectiveBase objective in m_objectives)
            {
                objective.PrepareRevive();
            }
        }

        public void RemoveMissionEntry(IMissionBase _entry)
        {
            // Removal is deferred: the entry is taken out at the end of the next Update, after the
            // objective updates.
            m_EntriestoUnregister.Add(_entry);
        }

        /// <summary>
        /// Updates the objectives each frame, each turn once, then takes out the entries removed meanwhile.
        /// </summary>
        public void Update()
        {
            int turn = UnityEngine.Time.frameCount;
            // If Update runs twice in one frame, the second call still runs UpdateFrame but skips
            // UpdateTurn.
            bool newTurn = turn != m_lastUpdateTurn;
            m_lastUpdateTurn = turn;

            if (m_newEntries.Count > 0)
            {
                foreach (IMissionBase entry in m_newEntries.ToArray())
                {
                    Activate(entry);
                }
                m_newEntries.Clear();
            }

            // Iterating a ToArray copy keeps the loop valid if the list changes while objectives
            // update.
            foreach (IObjectiveBase objective in m_updateObjectives.ToArray())
            {
                objective.UpdateFrame();
                if (newTurn)
                {
                    objective.UpdateTurn();
                }
            }

            if (m_EntriestoUnregister.Count > 0)
            {
                foreach (IMissionBase entry in m_EntriestoUnregister)
                {
                    if (entry.IsActive)
                    {
                        entry.OnDeactivate();
                    }
                    MissionEntries.Remove(entry);
                    IObjectiveBase objective = entry as IObjectiveBase;
                    if (objective != null)
                    {
                        m_objectives.Remove(objective);
                        m_updateObjectives.Remove(objective);
                    }
                }
                m_EntriestoUnregister.Clear();
            }
        }

        SharedBaseLib.Core.BBList<IMissionBase> m_EntriestoUnregister = null;

        
        public void OnWidgetPress(string _path)
        {
            foreach (IObjectiveBase objective in m_objectives)
            {
                // Only objectives that are ObjectiveUi and currently active receive the pressed
                // path.
                ObjectiveUi objectiveUi = objective as ObjectiveUi;
                if (objectiveUi != null && objectiveUi.IsActive)
                {
                    objectiveUi.OnWidgetPress(_path);
                }
            }
        }

        public void FinalizeProgress()
        {
            if (_onProgress != null)
            {
                _onProgress();
            }
        }
    }


}
