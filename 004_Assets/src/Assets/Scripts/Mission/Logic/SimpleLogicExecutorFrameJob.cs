/*
 * Frame job for LogicExecutor: it runs its action once LogicMain.GameTime reaches the given game
 * time. Both values are fixed at construction.
 */
using System;

namespace Assets.Scripts.Mission.Logic
{
    public class SimpleLogicExecutorFrameJob : ILogicExecutorJob, ILogicExecutorFrameJob
    {
        private float m_ExecutionGameTime;
        private Action m_Action;

        public SimpleLogicExecutorFrameJob(float _time, Action _action)
        {
            ExecutionGameTime = _time;
            Action = _action;
        }

        public float ExecutionGameTime
        {
            get { return m_ExecutionGameTime; }
            private set { m_ExecutionGameTime = value; }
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
