using System;
using Assets.Scripts.Mission.Definitions;
using LORNEREX.Mobile.Net;
using LORNEREX.Mobile.Net.Http;
using Database;
using Mission;
using UnityEngine;
using Object = UnityEngine.Object;
using SharedDataLib.Mission;
using SharedDataLib.Mission.Serialization;
using Assets.Scripts.Mission.UI;
using SolraDor.Mission.Motion;


namespace Assets.Scripts.Mission
{
    public class MissionLoader
    {
        private enum EMissionLoadSteps
        {
            Started = 0,
            ReceivedMission = 70,
            SceneLoaded = 100


        }

        public delegate void MissionChangedDelegate(MissionLoader _sender);
        private MissionChangedDelegate _onMissionLoaded;
        public event MissionChangedDelegate OnMissionLoaded
        {
            add { _onMissionLoaded += value; }
            remove { _onMissionLoaded -= value; }
        }

        public MissionRoot MissionMain { get; private set; }
        public MissionPhase State { get; private set; }

        public GameObject Root { get; private set; }

        public MissionLoader()
        {

        }

        public void  OnSceneLoaderStep(SceneLoader.ELoadingStep _step)
        {

        }

        public void AddTappedMesh( GameObject _root, GameObject _start, GameObject _end )
        {

        }

        #region BuildTree

        public static void BuildTree( SerializedNode _serializedNode, GameObject _root )
        {

        }

        private static void BuildTreeReadCompleted( GameObject result )
        {

        }

        #endregion

        void InitializeMission()
        {

        }

        void InvokeOnMissionLoaded()
        {
            if ( _onMissionLoaded != null )
                _onMissionLoaded( this );
        }

        #region Setups

        void SetupBench( GameObject _bench )
        {
        }


        void SetupEnvironment()
        {

        }

        void SetupInteractors()
        {
        }

        #endregion
        public void Destroy()
        {
        }
    }
}
