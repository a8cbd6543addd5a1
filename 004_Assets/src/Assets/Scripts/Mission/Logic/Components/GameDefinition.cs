using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Definitions;
using Assets.Scripts.Mission.Logic.Stats;
using SharedBaseLib.Core;
using SharedDataLib.Mission;
using Assets.Scripts.Mission.AI.Formations;
using AcierProtocol;
using SharedDataLib.Mission.Enums;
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
        /// <summary>
        /// Write-only: a definition can be assigned here but not read back through this property.
        /// </summary>
        public IGameDefinition Definition { set {  } }
    }
}
