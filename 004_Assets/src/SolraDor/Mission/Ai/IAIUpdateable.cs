/*
 * AI element updated once per turn with the behaviour tree's runtime data.
 */
using Assets.Scripts.Mission.AI.BehaviorLibrary.Components;

namespace SolraDor.Mission.Ai {
    public interface IAIUpdateable {
        void UpdateTurn(ITreeRuntimeData _runtimeData);
    }
}
