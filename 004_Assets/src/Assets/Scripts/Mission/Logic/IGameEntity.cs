/*
 * Full in-world entity. It combines the GameObject, position, highlight, proxy and update carriers
 * with a name, pooling and auto-unregister flags, a settable distance bucket with an expiry time,
 * and an animation controller.
 */
using Assets.Scripts.Mission.Logic.Components;
using UnityEngine;

namespace Assets.Scripts.Mission.Logic
{
    public interface IGameEntity :
        IDefinitionCarrier,
        IEntityStatsCarrier,
        IGameObjectProxyCarrier,
        IHighlightCarrier,
        ISpacialEntityCarrier,
        IUnityComponentCacheCarrier,
        IEntity,
        IUpdateableEntity,
        IPositionProvider,
        IPositionEntity,
        IGameObjectEntity
    {
        string Name { get; }

        float DistanceBucket { get; set; }

        float DistanceBucketExpireTime { get; set; }

        bool CanBePooled { get; set; }

        bool AutoUnregisterOnDetach { get; set; }

        Assets.Scripts.Animation.AnimationController GameAnimator { get; }
    }
}
