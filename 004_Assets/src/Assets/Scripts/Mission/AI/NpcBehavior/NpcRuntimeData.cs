/*
 * Holds an NPC's runtime state for its behavior tree: the NpcCharacter it belongs to, one
 * runtime-data object per action group, and an Alarmed activity record. Prepare compares the given
 * character with the stored one and rebuilds everything through Init(NpcCharacter) on a change, so
 * one instance can be handed from NPC to NPC. The parameterless Init and Dispose only forward to
 * TreeRuntimeData, which manages the ticked-behavior lists and the per-behavior data.
 */
using static Assets.Scripts.Mission.AI.Actions.ChaseActions;
using static Assets.Scripts.Mission.AI.Actions.FleeActions;
using static Assets.Scripts.Mission.AI.Actions.PatrolActions;
using static Assets.Scripts.Mission.AI.Actions.RangedCombatActions;
using static Assets.Scripts.Mission.AI.Actions.ReactOnTargetActions;
using static Assets.Scripts.Mission.AI.Actions.SidetrackedActions;
using Assets.Scripts.Mission.AI.BehaviorLibrary.Components;
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.AI.Actions;

namespace Assets.Scripts.Mission.AI.NpcBehavior
{
    /// <summary>
    /// our runtime data for enemies
    /// </summary>
    public class NpcRuntimeData : TreeRuntimeData
    {
        #region PROPERTIES

        /// <summary>
        /// Null until the first Init(NpcCharacter); Prepare compares against it.
        /// </summary>
        public NpcCharacter NpcCharacter { private set; get; }        

        public ChaseActions.RuntimeData Chase
        {
            private set;
            get;
        }

        public RangedCombatActions.RuntimeData RangedCombat
        {
            private set;
            get;
        }

        public ReactOnTargetActions.RuntimeData ReactOnTarget
        {
            private set;
            get;
        }

        public SidetrackedActions.RuntimeData Sidetracked
        {
            private set;
            get;
        }

        public PatrolActions.RuntimeData Patrol
        {
            private set;
            get;
        }

        public NpcBehaviorComponent.BaseRuntimeData Courtesan
        {
            private set;
            get;
        }

        public NpcBehaviorComponent.BaseRuntimeData Mission
        {
            private set;
            get;
        }

        public FleeActions.RuntimeData Flee
        {
            private set;
            get;
        }

        /// <summary>
        /// What the NPC does while alarmed.
        /// </summary>
        public ActivityData Alarmed
        {
            private set;
            get;
        }

        #endregion // PROPERTIES

        #region PUBLIC

        #region INITIALIZATION

        /// <summary>
        /// Init all runtime data.
        /// </summary>
        public void Init(NpcCharacter _npcCharacter)
        {
            // Must be set before the BaseRuntimeData instances are built, since their constructor
            // reads the character's target approacher and dummy path; a null character makes that
            // constructor throw.
            NpcCharacter = _npcCharacter;

            Courtesan
                = new NpcBehaviorComponent.BaseRuntimeData(this);

            Mission
                = new NpcBehaviorComponent.BaseRuntimeData(this);

            // Each Init builds every runtime-data object anew, so state from a previous NPC is
            // dropped.
            Chase
                = new ChaseActions.RuntimeData(this);

            RangedCombat
                = new RangedCombatActions.RuntimeData(this);

            ReactOnTarget
                = new ReactOnTargetActions.RuntimeData(this);

            Sidetracked
                = new SidetrackedActions.RuntimeData(this);

            Patrol
                = new PatrolActions.RuntimeData(this);

            Flee
                = new FleeActions.RuntimeData(this);

            Alarmed
                = new ActivityData();
        }

        /// <summary>
        /// Binds the runtime data to the NPC about to be updated, creating it anew for another NPC.
        /// </summary>
        public void Prepare(NpcCharacter _npcCharacter)
        {
            // The first call with a non-null character always initializes, since NpcCharacter
            // starts null. Later calls with the same NPC keep the existing state, so two turns of
            // one NPC reuse its Chase and Patrol data.
            if (NpcCharacter != _npcCharacter)
            {
                Init(_npcCharacter);
            }
        }

        #endregion // INITIALIZATION

        #endregion // PUBLIC

        /// <summary>
        /// The activity of one of the NPC's behaviors.
        /// </summary>
        public class ActivityData
        {
            /// <summary>
            /// The state that AiHelper.RestartAlarmedActivity sets to APPROACH.
            /// </summary>
            public Helper.BehaviorActivity State { set; get; }
        }

        #region TREERUNTIMEDATA

        /// <summary>
        /// Does not call Init(NpcCharacter). It only builds the base ticked-behavior structures,
        /// which the base also creates on the first behavior data request.
        /// </summary>
        public override void Init()
        {
            base.Init();
        }

        public override void Dispose()
        {
            base.Dispose();
        }

        #endregion // TREERUNTIMEDATA
    }
}
