using UnityEngine;
using Assets.Scripts.Network;
using Mission;
using Assets.Scripts.UI.Types;
using Assets.Scripts.UI.ScreenManager;
using AcierProtocol;
using SharedBaseLib;
using SolraDor.Utils;

namespace Assets.Scripts.UI.State
{
    public class StateManager : Singleton<StateManager>
    {
        public StateManager()
            : base()
        {
            // Each selection is built once here. The setters are private and nothing else assigns
            // them, so callers may keep these references and never get null.
            EraSelection = new MissionSelection.EraSelection();
            AssassinSelection = new AssassinSelection.AssassinSelection();
            AssassinCreationSelection = new AssassinSelection.AssassinCreationSelection();
        }

        /// <summary>The era the player chose on the globe, and below it the location and the mission.</summary>
        public MissionSelection.EraSelection EraSelection { get; private set; }

        /// <summary>The assassin the player selected.</summary>
        public AssassinSelection.AssassinSelection AssassinSelection { get; private set; }

        /// <summary>The class of the assassin the player is creating.</summary>
        public AssassinSelection.AssassinCreationSelection AssassinCreationSelection { get; private set; }
    }
}
