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
        }
    }
}
