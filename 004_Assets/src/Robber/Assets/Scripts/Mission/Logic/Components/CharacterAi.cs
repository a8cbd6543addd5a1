using Assets.Scripts.Mission.AI.NpcBehavior;
using Assets.Scripts.Mission.Logic.Entities;
using UnityEngine;

namespace Assets.Scripts.Mission.Logic.Components
{
    public class CharacterAi : UnityComponentListeningTurnUpdateableComponent
    {
        private const int DefaultIntervalTurns = 1;
        private const int FarIntervalTurns = 11;
        private const int NotAttachedIntervalTurns = 15;
        private int m_TurnUpdateIntervalTurns;
        private NpcTreeHolder m_behaviorTreeHolder;

        private NpcRuntimeData m_treeRuntimeData;

        public override bool IsActive
        {
            set { }
        }

        public NpcTreeHolder BehaviorTreeHolder
        {
            set { }
        }

        public NpcRuntimeData TreeRuntimeData
        {
            set { }
        }

        public override void DoTurnUpdate(int _deltaTurns)
        {
        }

        public override void Attach(
            EntityWrapperComponent _wrapperComponent)
        {
        }

        public override void OnAttachedAndInitialized()
        {
        }

        public override void Detach()
        {
        }

        public override void OnRegistered()
        {
        }

        public override void OnUnregistered()
        {
        }

        public void CancelRunning()
        {
        }

        private void OnAnimationTaskExited(
            object _sender,
            AnimationTaskManager.AnimationTaskEventArgs _eventArgs)
        {
        }

        private void CalcNumberTurnsBetweenUpdates()
        {
        }
    }
}
