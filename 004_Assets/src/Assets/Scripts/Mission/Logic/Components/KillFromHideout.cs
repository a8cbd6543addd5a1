using AcierProtocol;
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Motion;
using Assets.Scripts.Mission.Logic.StateMachines;
using Assets.Scripts.Mission.Utilities;

namespace Assets.Scripts.Mission.Logic.Components
{
    /// <summary>
    /// The KillFromHideout component manages the execution of kills against enemies that
    /// round the corner - be it in a hideout leaning against a wall or hiding behind a haystack.
    /// The component needs the follwing information
    /// 
    /// (1) A selected kill target (via soft lock or tap into highlighted enemy)
    /// (2) A closest kill target (by default equal to the selected kill target)
    /// (3) The distance between the player and the kill target (to) shadow step towards
    /// (4) The position of the two locators (on the side in the hideout) and
    ///     the encounter locator.
    /// 
    /// Essentially the component computes a path between the locators and checks whether the
    /// kill target is in the "capture" or "interaction ellipsis" of the path. What not sounds
    /// highly complicated is actually straight foreard.
    /// </summary>
    public abstract class KillFromHideout : Component
    {
        #region Local fields

        /// <summary>
        /// True only between OnEnterHideout and OnExitHideout. Subclasses read it in OnKillInternal
        /// to allow a kill.
        /// </summary>
        protected bool m_isExecutable;

        private bool m_autoSelectionEnabled;
        private Entities.EnemyCharacter m_selectedEnemy;
        private Entities.EnemyCharacter m_closestEnemy;
        private EntityId m_killTarget;

        #endregion

        /// <summary>
        /// The kill from a hideout of the assassin.
        /// </summary>
        protected KillFromHideout(IEntity _entity)
            : base(_entity)
        {
        }

        #region Public Interface

        public abstract bool IsIdling { get; }

        public abstract bool IsExecuting { get; }

        public bool AutoSelectionEnabled { set {  } }

        #endregion

        #region Controlling function

        private void UpdateClosestEnemy()
        {
        }

        /// <summary>
        /// Ends the kill under way once its target is dead.
        /// </summary>
        public virtual void Update()
        {
            // An invalid id is never looked up. A missing target and a dead one both clear the
            // kill; with no kill under way this keeps InvalidId.
            Character target = m_killTarget.IsValid() ? m_killTarget.GetEntity<Character>() : null;
            if (target == null || target.IsDead)
            {
                KillTarget = EntityId.InvalidId;
            }
        }

        /// <summary>
        /// The assassin hides in the hideout: kills from it can be executed.
        /// </summary>
        public void OnEnterHideout()
        {
            m_isExecutable = true;
        }

        /// <summary>
        /// The assassin left the hideout: no kill from it any more.
        /// </summary>
        public void OnExitHideout()
        {
            m_isExecutable = false;
            // Leaving the hideout also ends a kill under way, not only the permission for new
            // ones.
            KillTarget = EntityId.InvalidId;
        }
        #endregion

        #region Local Helpers

        public EnemyCharacter SelectedEnemy { set {  } }

        public EnemyCharacter ClosestEnemy { set {  } }

        /// <summary>
        /// Only this class writes it: Kill sets it, and Update and OnExitHideout clear it. The
        /// subclasses derive IsExecuting from it.
        /// </summary>
        public EntityId KillTarget { private set { m_killTarget = value; }
            get {
                return m_killTarget;
            }

        }

        /// <summary>
        /// The subclass precondition for a kill. When it returns false, Kill returns false without
        /// touching any state.
        /// </summary>
        protected abstract bool OnKillInternal(EntityId _targetId);

        /// <summary>
        /// Kills the target from the hideout; false when the kill cannot be executed.
        /// </summary>
        public bool Kill(EntityId _targetId)
        {
            // The subclass check comes first, so outside the hideout or with an invalid id no
            // entity lookup happens.
            if (!OnKillInternal(_targetId))
            {
                return false;
            }
            AssassinCharacter assassin = Entity as AssassinCharacter;
            Character target = _targetId.GetEntity<Character>();
            if (assassin == null || target == null || target.IsDead)
            {
                return false;
            }
            // Set before the strike, so the kill counts as executing while Assassinate runs.
            KillTarget = _targetId;
            // the assassin leaves the hiding place to strike
            assassin.SatelliteHideMarkerTrigger.Location = null;
            assassin.Assassinate(target);
            // If the blow already killed the target, this clears KillTarget at once. Kill still
            // returns true, but IsExecuting is then false.
            Update();
            return true;
        }
        #endregion
    }
}
