using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.StateMachines;
using Assets.Scripts.Mission.Logic.Combat;
using Assets.Scripts.Mission.Logic.Stats;
using Assets.Scripts.Mission.Logic.Stats.Buffs;
using SharedBaseLib;
using UnityEngine;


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
            , IBuffsCarrier
            , IBuffable
    {
        /// <summary>
        /// What the assassin is doing, as the parcour and the UI see it.
        /// </summary>
        public enum AssassinState
        {
            /// <summary>
            /// First member, so it is the enum's default value.
            /// </summary>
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

        /// <summary>
        /// The buffs on the assassin (those its skills' effects put on it).
        /// </summary>
        public Buffs Buffs { private set; get; }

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

        /// <summary>
        /// The same PlayerStats instance, exposed through the super buff interface.
        /// </summary>
        public ISuperBuffStats SuperBuffStats
        {
            get { return m_playerStats; }
        }

        public HeadIcon HeadIcon { protected set; get; }

        public ICharacterVitalityCarrier CharacterVitalityCarrier
        {
            // All three carriers are the one state machines component, null until SetStateMachines
            // runs.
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

        #region Stealth and control (the player's alert level and main state machines)

        /// <summary>
        /// How much the distraction progresses on each refresh while the assassin is disguised.
        /// </summary>
        private const float DISTRACTION_STEP = 0.01f;

        private CharacterAvatar m_avatar;

        private CharacterAnimCtrl m_animCtrl;

        private int m_characterMeshSet;

        /// <summary>
        /// The assassin's id (its entity's).
        /// </summary>
        public EntityId EntityId
        {
            get { return Id; }
        }

        /// <summary>
        /// What the NPCs make of the assassin.
        /// </summary>
        public Satellite Satellite { get; } = new Satellite();

        public void SendToSatellite(SatelliteEvent _event)
        {
            Satellite.Send(_event);
        }

        public PlayerLandmark PlayerLandmark { get; } = new PlayerLandmark();

        public Damageable Damageable { get; } = new Damageable();

        /// <summary>
        /// How aware of the assassin the NPCs are (NONE while none is).
        /// </summary>
        public EStateType AwarenessStateType { get; set; } = EStateType.NONE;

        public bool IsCrouched { get; set; }

        /// <summary>
        /// How the assassin looks: the visual effects played on it.
        /// </summary>
        public CharacterAvatar Avatar
        {
            get
            {
                // Created on first use, then reused.
                if (m_avatar == null)
                {
                    m_avatar = new CharacterAvatar(this);
                }
                return m_avatar;
            }
        }

        /// <summary>
        /// The set of meshes the assassin shows (0: its own; another one, the alternative mesh, when disguised).
        /// </summary>
        public int CharacterMeshSet
        {
            get { return m_characterMeshSet; }
            // Any nonzero set shows the alternative mesh; without that component only the number
            // is kept.
            set
            {
                m_characterMeshSet = value;
                var alternativeMesh = GameObject != null ? GameObject.GetComponent<Assets.Scripts.Mission.Utilities.AlternativeCharacterMesh>() : null;
                if (alternativeMesh != null)
                {
                    alternativeMesh.UseAlternativeMesh = value != 0;
                }
            }
        }

        /// <summary>
        /// How far the disguised assassin has distracted the guards, from 0 to 1.
        /// </summary>
        public float DistractionProgress { get; private set; }

        public void RefreshDistractionProgress()
        {
            // Clamped, so refreshes past 1 keep it at 1: 0.995 goes to 1, not 1.005.
            DistractionProgress = Mathf.Clamp01(DistractionProgress + DISTRACTION_STEP);
        }

        public ActorController ActorController { get; } = new ActorController();

        public SatelliteHideMarkerTrigger SatelliteHideMarkerTrigger { get; } = new SatelliteHideMarkerTrigger();

        public SatelliteRecordedInputBuffer SatelliteRecordedInputBuffer { get; } = new SatelliteRecordedInputBuffer();

        /// <summary>
        /// The interactions the assassin detects around.
        /// </summary>
        public DetectComponent DetectComponent { get; } = new DetectComponent();

        /// <summary>
        /// Whether the assassin is chased (by right: seen doing something forbidden).
        /// </summary>
        public bool IsLegallyChased { get; set; }

        /// <summary>
        /// Whether the assassin is being shot at.
        /// </summary>
        public bool IsShotNow { get; set; }

        /// <summary>
        /// Whether a shot should restore the chase.
        /// </summary>
        public bool ShootChaseRestore { get; set; }

        /// <summary>
        /// The entity the assassin hides in, if any.
        /// </summary>
        public EntityId HiddenInEntityId { get; set; }

        /// <summary>
        /// Whether the assassin uses (hides in) an entity.
        /// </summary>
        public bool IsUsingEntity
        {
            // True as long as HiddenInEntityId holds a valid id.
            get { return HiddenInEntityId.IsValid(); }
        }

        /// <summary>
        /// Where the assassin's parcour leads.
        /// </summary>
        public Vector3 ParkourDestination { get; set; }

        public PlayerMain StateMachinePlayerMain
        {
            // Null until the state machines are set.
            get { return AssassinCharacterStateMachines != null ? AssassinCharacterStateMachines.PlayerMain : null; }
        }

        public PlayerMain.EFloorType FloorType { get; set; }

        /// <summary>
        /// Whether the place the assassin is in is lit.
        /// </summary>
        public EStealthZoneType StealthZone { get; private set; }

        public void ComputeStealth(uint _stealthZone)
        {
            // The raw value is cast with no range check; a value outside EStealthZoneType is kept
            // as it is.
            StealthZone = (EStealthZoneType)_stealthZone;
        }

        public PlayerObject PlayerObj { get; } = new PlayerObject();

        public CharacterAnimCtrl AnimCtrl
        {
            get
            {
                if (m_animCtrl == null)
                {
                    m_animCtrl = new CharacterAnimCtrl(this);
                }
                return m_animCtrl;
            }
        }

        #endregion

        /// <summary>
        /// An assassin carries its rules, skills and buffs and its kills from the hideouts.
        /// </summary>
        protected AssassinCharacter()
        {
            // Created in the constructor, so every assassin has them before any state machines are
            // set.
            Rules = new Rules(this);
            Skills = new Skills(this);
            Buffs = new Buffs(this);
            KillFromBench = new KillFromBench(this);
            KillFromHaystack = new KillFromHaystack(this);
            KillFromRooftopGarden = new KillFromRooftopGarden(this);
        }

        /// <summary>
        /// A change of the assassin's visibility makes its stats be computed again.
        /// </summary>
        public void SignalVisibilityModifierChanged()
        {
            // Without stats, the change is ignored.
            if (EntityStats != null)
            {
                EntityStats.ScheduleExplicitStatsUpdate();
            }
        }

        /// <summary>
        /// The kill from the hideout the assassin hides in (its bench, haystack or rooftop garden); null when it hides in none.
        /// </summary>
        public KillFromHideout GetKillFromHideout(IEntity _hideout)
        {
            // Checked in the order bench, haystack, rooftop garden; any other entity, null
            // included, gives null.
            if (_hideout is Bench)
            {
                return KillFromBench;
            }
            if (_hideout is Haystack)
            {
                return KillFromHaystack;
            }
            if (_hideout is RooftopGarden)
            {
                return KillFromRooftopGarden;
            }
            return null;
        }

        /// <summary>
        /// The assassin assassinates the target: its main state machine goes to the stealth assassination of the
        /// target, whom the kill kills.
        /// </summary>
        public void Assassinate(Character _target)
        {
            PlayerMain playerMain = StateMachinePlayerMain;
            if (playerMain != null)
            {
                // The target is written into the payload before the state change, so those
                // reacting to the change can read it.
                PlayerMain.AssassinationStealthPayload payload = playerMain.TryGetPayload<PlayerMain.AssassinationStealthPayload>(EStateType.PlayerMain_AssassinationStealth);
                if (payload != null)
                {
                    payload.Target = _target;
                }
                playerMain.ChangeState(EStateType.PlayerMain_AssassinationStealth);
            }
            // The kill token kill applies even without a main state machine.
            CombatHelper.ApplyKillTokenKill(this, _target);
        }

        /// <summary>
        /// Makes the assassin carry its state machines (the component of the concrete assassin, the player's or a hireling's).
        /// </summary>
        protected void SetStateMachines(AssassinCharacterStateMachines _stateMachines)
        {
            // The assassin view and the base character view point at the same component, which is
            // then added to the entity.
            AssassinCharacterStateMachines = _stateMachines;
            CharacterStateMachines = _stateMachines;
            AddComponent(_stateMachines);
        }

        public void InvokeCharacterDied()
        {
            // With no subscriber, nothing is raised.
            if (CharacterDied != null)
            {
                CharacterDied(this);
            }
        }
    }
}
