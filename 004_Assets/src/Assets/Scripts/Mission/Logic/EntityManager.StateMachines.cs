using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Logic.StateMachines;

namespace Assets.Scripts.Mission.Logic
{
    /// <summary>
    /// The entity manager's side of the player's alert level: the player, its mortality, the forced notoriety ratio.
    /// </summary>
    public partial class EntityManager
    {
        /// <summary>
        /// The player of the current mission, null if there is none.
        /// </summary>
        public static PlayerCharacter Main
        {
            get { return Instance != null ? Instance.TryGetEntity<PlayerCharacter>(Instance.PlayerEntityId) : null; }
        }

        /// <summary>
        /// The share (in percent) of the notoriety an avoided interaction keeps.
        /// </summary>
        public static float ForcedNotorietyRatio { get; set; } = 100f;

        /// <summary>
        /// Makes an immortal character mortal again (its vitality leaves the immortal state).
        /// </summary>
        public static void EnableMortality(Character _character)
        {
            var carrier = _character as ICharacterVitalityCarrierEntity;
            var vitality = carrier != null && carrier.CharacterVitalityCarrier != null ? carrier.CharacterVitalityCarrier.CharacterVitality : null;
            if (vitality != null && vitality.CurrentStateType == EStateType.Character_Immortal)
            {
                vitality.ChangeStateForced(EStateType.Character_Alive);
            }
        }
    }
}
