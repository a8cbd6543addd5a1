using AcierProtocol;
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Logic.StateMachines;
using Assets.Scripts.Mission.Motion;
using SolraDor.Messenger;
using SharedDataLib.Mission;

namespace Assets.Scripts.Mission.Logic.Components
{
    /// <summary>
    /// The KillFromRooftopGarden component manages the execution of kills against enemies that
    /// are visiting the rooftop gardens, e.g. the Terrassa in Lima.
    /// The component needs the follwing information
    /// 
    /// (1) A selected kill target (via soft lock or tap into highlighted enemy)
    /// (2) A closest kill target (by default equal to the selected kill target)
    /// (3) The distance between the player and the kill target (to) shadow step towards
    /// 
    /// Essentially the component computes a path between the locators and checks whether the
    /// kill target is in the "capture" or "interaction ellipsis" of the path. What not sounds
    /// highly complicated is actually straight foreard.
    /// </summary>
    public class KillFromRooftopGarden : KillFromHideout
    {
        /// <summary>
        /// The assassin's kill from its hideout.
        /// </summary>
        public KillFromRooftopGarden(IEntity _entity)
            : base(_entity)
        {
        }

        /// <summary>
        /// No kill under way
        /// </summary>
        public override bool IsIdling
        {
            // Idling is exactly not executing, so both can never hold at once.
            get { return !IsExecuting; }
        }

        /// <summary>
        /// A kill target is set: the kill is under way
        /// </summary>
        public override bool IsExecuting
        {
            // A kill is under way while KillTarget is not InvalidId. The base Update clears it
            // when the target dies or is gone.
            get { return !KillTarget.Equals(EntityId.InvalidId); }
        }

        /// <summary>
        /// The kill can run when the hideout allows it and the target is an entity
        /// </summary>
        protected override bool OnKillInternal(EntityId _targetId)
        {
            // Only inside the hideout (between OnEnterHideout and OnExitHideout) and only for a
            // valid id. Kill adds the living-target check.
            return m_isExecutable && !_targetId.Equals(EntityId.InvalidId);
        }

        #region External calls
        /// <summary>
        /// Nothing beyond the base check: a dead or missing target ends the kill here.
        /// </summary>
        public override void Update()
        {
            base.Update();
        }
        #endregion
    }
}
