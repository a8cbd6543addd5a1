/*
 * Specialises AbstractTreeHolder for combat participants by overriding setup from a delegate
 * holder and a tree asset path, and the per-turn update of a runtime data object. It also keeps a
 * field typed as the combat delegate holder.
 */
using Assets.Scripts.Mission.AI.BehaviorLibrary.Components;
using Assets.Scripts.Mission.AI.Helper;
using SharedBaseLib.Core;
using SharedBaseLib.IO;

namespace Assets.Scripts.Mission.Logic.Combat
{
    public class CombatParticipantTreeHolder : AbstractTreeHolder
    {
        private CombatParticipantDelegateHolder m_cachedCombatParticipantDelegateHolder;

        public CombatParticipantTreeHolder()
            : base()
        {
        }

        public override void Init(
            IDelegateHolder _delegateHolder,
            string _assetPath)
        {
        }

        public override void UpdateTurn(ITreeRuntimeData _runtimeData)
        {
        }
    }
}
