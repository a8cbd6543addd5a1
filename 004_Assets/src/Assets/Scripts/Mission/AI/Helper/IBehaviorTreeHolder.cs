/*
 * Exposes a behavior tree and an Init that takes a delegate holder and an asset path. Also
 * updateable as an IAIUpdateable.
 */
using Assets.Scripts.Mission.AI.BehaviorLibrary.Components;
using SolraDor.Mission.Ai;

namespace Assets.Scripts.Mission.AI.Helper
{
    public interface IBehaviorTreeHolder : IAIUpdateable
    {
        BehaviorTree BehaviorTree { get; }

        void Init(IDelegateHolder _delegateHolder, string _assetPath);
    }
}
