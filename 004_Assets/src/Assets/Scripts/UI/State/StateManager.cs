using UnityEngine;
using Assets.Scripts.Misc;
using Assets.Scripts.Network;
using Mission;
using Assets.Scripts.Manager;
using Assets.Scripts.UI.SelectPlayers;
using Assets.Scripts.UI.Widgets;
using Assets.Scripts.UI.Types;
using Assets.Scripts.UI.ScreenManager;
using SharedDataLib.Character;
using AcierProtocol;
using SharedBaseLib;
using TribeManagement;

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
