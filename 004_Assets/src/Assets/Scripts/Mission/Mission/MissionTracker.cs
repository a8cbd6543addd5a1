/*
 * Holds a mission tracker's state: a change event backed by a private delegate, an IsActive flag
 * that only this class can set, and a list of collected objective data in which each entry pairs a
 * primary objective id with its list of objectives.
 */
using Mission;

namespace Assets.Scripts.Mission.Mission
{
    public class MissionTracker
    {
        public delegate void MissionTrackerChanged();
        private MissionTrackerChanged _onMissionTrackerChanged;
        /// <summary>
        /// Handlers are added to and removed from the private delegate field, which only this class
        /// can invoke.
        /// </summary>
        public event MissionTrackerChanged OnMissionTrackerChanged
        {
            add { _onMissionTrackerChanged += value; }
            remove { _onMissionTrackerChanged -= value; }
        }

        public class ObjectiveData
        {
            public long PrimaryObjectiveID;
            public readonly SharedBaseLib.Core.BBList<IObjectiveBase> ObjectivesBaseData;
        }
        public readonly SharedBaseLib.Core.BBList<ObjectiveData> CollectedObjectiveData;

        public MissionTracker()
        {
        }

        public bool IsActive { get; private set; }

        public void OnLoaded()
        {
        }

        public void OnUnload()
        {
        }

        public void UpdateObjectives()
        {
        }
    }
}
