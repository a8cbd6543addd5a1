namespace Assets.Scripts.Mission.Logic.StateMachines
{
    /// <summary>
    /// Whether a character is alive, immortal (damage does not kill it) or dead; entering Dead raises the
    /// character's CharacterDied event, and for an NPC tells the messenger (NPCKillEvent).
    /// </summary>
    public class CharacterVitality : StateMachineBase<ICharacterVitalityCarrierEntity, CharacterVitality>
    {
        public CharacterVitality()
        {
            AddState(EStateType.Character_Alive);
            AddState(EStateType.Character_Immortal);
            AddState(EStateType.Character_Dead, (_stateMachine, _payload, _prevState, _currentState) =>
            {
                _stateMachine.Owner.InvokeCharacterDied();
                Entities.NpcCharacter npc = _stateMachine.Owner as Entities.NpcCharacter;
                if (npc != null)
                {
                    SolraDor.Messenger.Messenger.Instance.Broadcast(new SolraDor.Messenger.NPCKillEvent(npc));
                }
            });
            AddTransition(EStateType.Character_Alive, EStateType.Character_Dead);
            AddTransition(EStateType.Character_Alive, EStateType.Character_Immortal);
            AddTransition(EStateType.Character_Immortal, EStateType.Character_Alive);
            AddTransition(EStateType.Character_Dead, EStateType.Character_Alive);
            InitialState = EStateType.Character_Alive;
        }
    }
}
