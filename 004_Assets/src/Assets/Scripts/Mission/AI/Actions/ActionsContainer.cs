/*
 * Creates one instance of each action component for an NPC's tree holder. Each component is
 * exposed through its own typed property and also kept in one list, so Prepare can pass the NPC's
 * runtime data to all of them in a single loop. Add links the two: it records the component in the
 * list and returns it unchanged, so each constructor line both registers and assigns. Components
 * are prepared in the order they were constructed.
 */
using Assets.Scripts.Mission.AI.NpcBehavior;
using SharedBaseLib.Core;

namespace Assets.Scripts.Mission.AI.Actions
{
    /// <summary>
    /// Holds the action and condition components of one NPC's behavior tree.
    /// </summary>
    public class ActionsContainer
    {
        #region MEMBERS

        private readonly BBList<NpcBehaviorComponent> m_allActions = new BBList<NpcBehaviorComponent>();

        #endregion // MEMBERS

        #region PROPERTIES

        public ChaseActions Chase { private set; get; }

        public CourtesanActions Courtesan { private set; get; }

        public FleeActions Flee { private set; get; }

        public MiscActions Misc { private set; get; }

        public MissionActions Mission { private set; get; }

        public PatrolActions Patrol { private set; get; }

        public RangedCombatActions RangedCombat { private set; get; }

        public ReactOnTargetActions ReactOnTarget { private set; get; }

        public SidetrackedActions Sidetracked { private set; get; }

        #endregion // PROPERTIES

        #region CONSTRUCTION

        /// <summary>
        /// Constructor: creates every action component for the given tree holder.
        /// </summary>
        public ActionsContainer(NpcTreeHolder _npcTreeHolder)
        {
            // Every component gets the same tree holder. A component assigned here without going
            // through Add would never be prepared.
            Chase = Add(new ChaseActions(_npcTreeHolder));
            Courtesan = Add(new CourtesanActions(_npcTreeHolder));
            Flee = Add(new FleeActions(_npcTreeHolder));
            Misc = Add(new MiscActions(_npcTreeHolder));
            Mission = Add(new MissionActions(_npcTreeHolder));
            Patrol = Add(new PatrolActions(_npcTreeHolder));
            RangedCombat = Add(new RangedCombatActions(_npcTreeHolder));
            ReactOnTarget = Add(new ReactOnTargetActions(_npcTreeHolder));
            Sidetracked = Add(new SidetrackedActions(_npcTreeHolder));
        }

        #endregion // CONSTRUCTION

        #region PUBLIC

        /// <summary>
        /// Hands the runtime data of the NPC about to be updated to every action component.
        /// </summary>
        public void Prepare(NpcRuntimeData _runtimeData)
        {
            // The count is read once. Only the constructor calls the private Add, so the list does
            // not change afterwards.
            int count = m_allActions.Count;
            for (int i = 0; i < count; ++i)
            {
                m_allActions[i].Prepare(_runtimeData);
            }
        }

        #endregion // PUBLIC

        #region PRIVATE

        private T Add<T>(T _actions) where T : NpcBehaviorComponent
        {
            m_allActions.Add(_actions);
            return _actions;
        }

        #endregion // PRIVATE
    }
}
