/*
 * An interactable mission object exposing a PigeonryComponent that only the class itself can set.
 */
using Assets.Scripts.Mission.Logic.Components;
using SharedBaseLib.Core;
using AcierProtocol;

namespace Assets.Scripts.Mission.Logic.Entities
{
    public class Pigeonry : InteractableMissionObject
    {
        public PigeonryComponent PigeonryComponent { private set; get; }
    }
}
