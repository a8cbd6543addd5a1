using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.StateMachines;
using Assets.Scripts.Mission.Logic.Stats;
using SharedBaseLib;


namespace Assets.Scripts.Mission.Logic.Entities
{
    public abstract class AssassinCharacter
        : Character
            , IAssassinInteractionCarrier
            , IPlayerStatsCarrier
            , IRulesCarrier
            , IAssassinCharacterStateMachinesCarrier
            , ISkillsCarrier
            , ICharacterVitalityCarrierEntity
            , IPlayerMainCarrierEntity
            , IPlayerProfileCarrierEntity
            , ISuperBuffsStatsCarrier
    {
        /// <summary>
        /// What the assassin is doing, as the parcour and the UI see it.
        /// </summary>
        public enum AssassinState
        {
            Undefined,
            Roaming,
            Combat,
            HidingInHaystack,
            HidingOnBench,
            HidingInPatrol,
            NpcInteraction,
            ObjectInteraction,
            BeingChased,
            Assassination,
            Parcour,
            HidingInRooftopGarden
        }

        private readonly AvatarDefinition m_avatarDefinition;
        private readonly PlayerStats m_playerStats;

        #region Properties

        public event CharacterDiedEventHandler CharacterDied;

        public Rules Rules { private set; get; }

        public AssassinCharacterStateMachines AssassinCharacterStateMachines { private set; get; }

        public Skills Skills { private set; get; }

        public KillFromHaystack KillFromHaystack { protected set; get; }

        public KillFromBench KillFromBench { protected set; get; }

        public KillFromRooftopGarden KillFromRooftopGarden { protected set; get; }

        #region Common carrier also useful for other types like the travellers, enemies ...

        public abstract AssassinInteraction AssassinInteraction { get; protected set; }
        #endregion

        public override bool CanBePooled { set {} }

        public PlayerStats PlayerStats
        {
            get { return m_playerStats; }
        }

        public ISuperBuffStats SuperBuffStats
        {
            get { return m_playerStats; }
        }

        public HeadIcon HeadIcon { protected set; get; }

        public ICharacterVitalityCarrier CharacterVitalityCarrier
        {
            get { return AssassinCharacterStateMachines; }
        }

        public IPlayerMainCarrier PlayerMainCarrier
        {
            get { return AssassinCharacterStateMachines; }
        }

        public IPlayerProfileCarrier PlayerProfileCarrier
        {
            get { return AssassinCharacterStateMachines; }
        }

        #endregion

        public void InvokeCharacterDied()
        {
            if (CharacterDied != null)
            {
                CharacterDied(this);
            }
        }
    }
}
