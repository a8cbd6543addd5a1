using System.Collections.ObjectModel;
using SharedBaseLib.Core;
using Assets.Scripts.Mission.Utilities;
using Assets.Scripts.Mission.Logic.StateMachines;

namespace Assets.Scripts.Mission.Logic.Components
{
    public abstract class StateMachines : TurnUpdateableComponent, IStateMachines
    {
        #region properties
        
        private readonly BBList<IStateMachine> m_StateMachines;

        private readonly IStateMachine[] m_StateMachinesByType;

        private readonly ReadOnlyCollection<IStateMachine> m_ReadOnlyStateMachines;
        #endregion

        public override void Attach(EntityWrapperComponent _wrapperComponent)
        {
            base.Attach(_wrapperComponent);
        }

        public override void Detach()
        {
            base.Detach();
        }

        public override void OnRegistered()
        {
            base.OnRegistered();
        }

        public override void OnUnregistered()
        {
            base.OnUnregistered();
        }
        

        /// <summary>
        /// Updates all managed state machines.
        /// </summary>
        public sealed override void DoTurnUpdate(int _deltaTurns)
        {
            base.DoTurnUpdate(_deltaTurns);
        }
    }
}
