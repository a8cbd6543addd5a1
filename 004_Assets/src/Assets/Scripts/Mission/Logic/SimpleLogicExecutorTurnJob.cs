/*
 * Turn job for LogicExecutor: it runs its action once LogicMain.CurrentTurn reaches the given
 * turn. Both values are fixed at construction.
 */
using System;

namespace Assets.Scripts.Mission.Logic
{
    public class SimpleLogicExecutorTurnJob : ILogicExecutorJob, ILogicExecutorTurnJob
    {
        private int m_ExecutionGameTurn;
        private Action m_Action;

        public SimpleLogicExecutorTurnJob(int _turn, Action _action)
        {
            ExecutionGameTurn = _turn;
            Action = _action;
        }

        public int ExecutionGameTurn
        {
            get { return m_ExecutionGameTurn; }
            private set { m_ExecutionGameTurn = value; }
        }

        public Action Action
        {
            get { return m_Action; }
            private set { m_Action = value; }
        }

        public void Execute()
        {
            // A null action makes this throw NullReferenceException when the job comes due.
            Action();
        }
    }
}
