using AcierProtocol;
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Motion;
using UnityEngine;
using Assets.Scripts.Mission.Logic.StateMachines;
using SolraDor.Messenger;
using Assets.Scripts.Mission.Utilities;
using SharedDataLib.Mission;

namespace Assets.Scripts.Mission.Logic.Components
{
    /// <summary>
    /// The KillFromBench component manages the execution of kills against enemies that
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
    public class KillFromBench : KillFromHideout
    {
        /// <summary>
        /// The assassin's kill from its hideout.
        /// </summary>
        public KillFromBench(IEntity _entity)
            : base(_entity)
        {
        }

        /// <summary>
        /// No kill under way
        /// </summary>
        public override bool IsIdling
        {
            // The negation of IsExecuting, so exactly one of the two is true at any time.
            get { return !IsExecuting; }
        }

        /// <summary>
        /// A kill target is set: the kill is under way
        /// </summary>
        public override bool IsExecuting
        {
            // EntityId.InvalidId marks "no target". Any other KillTarget counts as a kill under
            // way.
            get { return !KillTarget.Equals(EntityId.InvalidId); }
        }

        /// <summary>
        /// The kill can run when the hideout allows it and the target is an entity
        /// </summary>
        protected override bool OnKillInternal(EntityId _targetId)
        {
            // Both conditions must hold. An InvalidId target is refused even when m_isExecutable
            // is true. This only checks and changes no state.
            return m_isExecutable && !_targetId.Equals(EntityId.InvalidId);
        }

        /// <summary>
        /// Defers to KillFromHideout.Update and adds no bench-specific step.
        /// </summary>
        public override void Update()
        {
            base.Update();
        }
    }
}
