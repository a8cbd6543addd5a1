/*
 * AbstractTreeHolder subclass for the crowd with a field for a CrowdDelegateHolder. Init takes an
 * IDelegateHolder and an asset path, and UpdateTurn takes a tree's runtime data.
 */
using Assets.Scripts.Mission.AI.BehaviorLibrary.Components;
using Assets.Scripts.Mission.AI.Helper;

namespace Assets.Scripts.Crowd
{
    public class CrowdTreeHolder : AbstractTreeHolder
    {
        private CrowdDelegateHolder m_cachedCrowdDelegateHolder;

        public override void Init(IDelegateHolder _delegateHolder, string _assetPath)
        {
        }

        public override void UpdateTurn(ITreeRuntimeData _runtimeData)
        {
        }
    }
}
