using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.StateMachines;

namespace Assets.Scripts.Mission.Logic.Entities
{
    /// <summary>
    /// A game object entity placed in the mission: proxy, highlight and octree cell
    /// </summary>
    public class GameEntity : GameObjectEntity, IGameObjectProxyCarrier, IHighlightCarrier, ISpacialEntityCarrier, IUpdateableEntity, IGameEntity
    {
        public GameObjectProxy GameObjectProxy { get; protected set; }

        public Highlight Highlight { get; protected set; }

        public SpacialEntity SpacialEntity { get; protected set; }

        public string Name { get { return GameObject != null ? GameObject.name : Id.ToString(); } }

        public float DistanceBucket { get; set; }

        public float DistanceBucketExpireTime { get; set; }

        public virtual bool CanBePooled { get; set; }

        public bool AutoUnregisterOnDetach { get; set; }

        /// <summary>
        /// The AnimationController on the entity's GameObject, null when it has none.
        /// </summary>
        public Assets.Scripts.Animation.AnimationController GameAnimator
        {
            get { return GameObject != null ? GameObject.GetComponent<Assets.Scripts.Animation.AnimationController>() : null; }
        }

        /// <summary>
        /// The state machine of the entity's alert level, if it has one (the player's).
        /// </summary>
        public virtual IStateMachine AlertLevel
        {
            get { return null; }
        }
    }
}
