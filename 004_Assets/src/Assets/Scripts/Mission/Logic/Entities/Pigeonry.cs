using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.Teams;
using SharedBaseLib.Core;
using AcierProtocol;
using FM.AttributeTools;

namespace Assets.Scripts.Mission.Logic.Entities
{
    public class Pigeonry : InteractableMissionObject
    {
        public PigeonryComponent PigeonryComponent { private set; get; }
    }
}
