using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Definitions;
using Assets.Scripts.Mission.Utilities.Tuning;
using Assets.Scripts.Mission.Logic.Stats;
using Assets.Scripts.Mission.Logic.Entities.Animator;
using SharedDataLib.Resources;
using SharedBaseLib.Core;
using SharedDataLib.Mission;
using Assets.Scripts.Mission.Logic.Stats.Skills;
using SharedBaseLib.RTMath;
using Assets.Scripts.Mission.Logic.Entities.Options;
using Assets.Scripts.Mission.AI.Components.Policies;
using SharedDataLib.Enums;
using Assets.Scripts.Mission.Logic.Components.Combat;
using Assets.Scripts.Mission.Logic.Buffs;
using Assets.Scripts.Mission.Internal.Bootstrapping;
using Assets.Scripts.Mission.Internal.Scene;
using Assets.Scripts.Mission.AI.Formations;
using Assets.Scripts.Mission.Logic.Stats.Impl;
using SharedEnvironmentLib.Contract;
using Assets.Scripts.Mission.Logic.Parsing;
using Assets.Scripts.Mission.Logic.Systems;
using AcierProtocol;
using SharedDataLib.Mission.Enums;
using SharedDataLib.Mission.Skills;
using SharedBaseLib.Logogram;
using Assets.Scripts.Mission.AppplicationHelpers;
using Assets.Scripts.Contract.Tuning.IngameOverwrite;
using Assets.Scripts.Mission.AI.DataHolders;
using Assets.Scripts.Mission.Logic.Definitions.Filters;
using IFacebook.WildernessLab.FacebookGames.Game;
using Entity = Assets.Scripts.Mission.Logic.Entities.Entity;
using static Assets.Scripts.Mission.Definitions.GameData;

namespace Assets.Scripts.Mission.Logic.Components
{
    /// <summary>
    /// The GameDefintion feeds fixed information like
    /// enemy layout, game specific attributes and stuff
    /// </summary>
    public class GameDefinition : Definition
    {
        public IGameDefinition Definition { set {  } }
    }
}
