using Assets.Scripts.Mission.Logic.Stats;
using UnityEngine;
using Assets.Scripts.Mission.Utilities;

namespace Assets.Scripts.Mission.Logic.Components
{
    /// <summary>
    /// Surrogate for Unitys NavMeshAgent. Internally this component holds a NavMeshAgent to calculate pathes but as soon as the path is
    /// defined, the NavMeshAgents position will be fixated and this component (in LateUpdate) updates it's position and rotation according to
    /// the path direction.
    /// Idea: The GameObject of this component doesn't need to have a NavMeshAgent and thus much less CPU needs to be consumed every frame.
    ///       Therefore we update the pathfinding agent only every so many frames or turns and simulate the actual agent's position in-between frames.
    /// </summary>
    /// <remarks>
    /// The goal is to move an entity continuously by target movement direction vectors in reference to
    /// the path that it is supposed to follow. Toward that goal, the component establishes a link between
    /// target movement steps and locomotion rotation and velocity as expected to be fed into an animator.
    /// To obtain a somewhat natural resulting movement direction, the component constantly advances its target
    /// a few turns and re-applies the velocity to travel each critical path line of sight until the entity
    /// arrives at its destination.
    /// The NavMeshAgents independent usage is functionally superseded as soon as a valid path is loaded.
    /// What's important to note is that the target movement orientation is kept at pace with the path and
    /// NOT advanced in its entirety by the entity's rotation on every single frame. It is deemed important to enforce segregation
    /// of logic and render loops for several reasons, a big plus being the more deterministic path to
    /// achieving an illusion of rotational deceleration that connotates a more masterful movement control
    /// and makes for a much more believable execution thereof independent of entity identity by doing away
    /// with the reliance upon difficult to configure distance-to-turn-per-frames relations alongside locomotion
    /// animations that may move at their own pace during intricate turns with ever-changing pivot axes. Above all,
    /// however, advancing the path target constantly, linearly and at a consistent speed allows for predicting where
    /// the entity is going to be when it is not exactly there yet, an important factor in making the anoint-dispatch
    /// translation involved in attack movements look seamless without having to reduce their speed beforehand and
    /// decelerating at the very last second.
    /// </remarks>
    public class NavAgentSurrogate : TurnAndFrameUpdateableComponent
    {
        private const float DefaultIntervalTurnsFactor = 6f;
        private const float MaxIntervalOffset = 60f;
        private const int AssertedFrameUpdateCountMax = 6;

        private readonly NavMeshPath m_tempPath = null;

        private int m_targetIndex;
        /// <summary>
        /// Counted against AssertedFrameUpdateCountMax; only the name ties the two together.
        /// </summary>
        private int m_demandFrameUpdateCount;
        private float m_frameTargetRotationXZ;

        // serialized definition for performance, completely independent from the statistics TurnUpdateIntervalTurns to avoid unexpected modifier side effects
        private int m_TurnUpdateIntervalTurns;

        private float m_speed;
        private int m_walkableMask;

        #region Public Interface

        /// <summary>
        /// Destination, Path, Speed and WalkableMask are write-only. Callers hand values in and
        /// nothing reads them back through this interface.
        /// </summary>
        public Vector3 Destination { set {  } }

        public NavMeshPath Path { set {  } }

        public float Speed { set {  } }

        public int WalkableMask { set {  } }

        public void ResetPath()
        {
        }

        public void DemandFrameUpdate(bool _demand)
        {
        }
        #endregion

        #region Local Helpers

        /// <summary>
        /// Use this method to give the NavMeshSurrogate the next movement target for the current frame.
        /// Important: This method needs to be called every frame.
        /// </summary>
        /// <param name="_target"></param>
        /// <param name="_targetRotationXZ"></param>
        /// <param name="_speed"></param>
        public void UpdateFrameTarget(Vector3 _target, float _targetRotationXZ, float _speed)
        {
        }

        private void CalcNumberTurnsBetweenUpdates()
        {
        }

        private void ResetFrameTargets()
        {
        }

        /// <summary>
        /// Private and write-only, like the public setters above, so frame targets are only set
        /// from inside the component.
        /// </summary>
        private Vector3 FrameTargetPosition { set {  } }

        private float FrameTargetRotationXZ { set {  } }

        public override void Attach(EntityWrapperComponent _wrapperComponent)
        {
        }

        public override void Detach()
        {
        }

        /// <summary>
        /// Called through the TurnAndFrameUpdateableComponent base with a count of logic turns,
        /// whereas DoFrameUpdate receives elapsed frame time.
        /// </summary>
        public override void DoTurnUpdate(int _deltaTurns)
        {
        }

        public override void DoFrameUpdate(float _deltaTime)
        {
        }
        #endregion
    }
}
