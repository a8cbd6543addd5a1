/*
 * Schedules one-shot jobs by game time or by turn. AddJob only queues a job. UpdateFrame moves the
 * queue into two lists sorted by key, then runs, in key order, each frame job whose time is not
 * after LogicMain.GameTime and each turn job whose turn is not after LogicMain.CurrentTurn,
 * removing each job once it has run. Reset empties both lists by running all their jobs whatever
 * their key, then files the queue.
 */
using System;
using SharedBaseLib.Core;

namespace Assets.Scripts.Mission.Logic
{
    public class LogicExecutor
    {
        /// <summary>
        /// Keyed by execution game time, in ascending order.
        /// </summary>
        private readonly BBSortedList<float, ILogicExecutorFrameJob> m_FrameJobs =
            new BBSortedList<float, ILogicExecutorFrameJob>((_a, _b) => _a.CompareTo(_b));

        /// <summary>
        /// Keyed by execution turn, in ascending order.
        /// </summary>
        private readonly BBSortedList<int, ILogicExecutorTurnJob> m_TurnJobs =
            new BBSortedList<int, ILogicExecutorTurnJob>((_a, _b) => _a.CompareTo(_b));

        /// <summary>
        /// Jobs wait here until the next UpdateFrame or Reset, so a job added while jobs are
        /// running is not run in that same pass.
        /// </summary>
        private readonly BBList<ILogicExecutorJob> m_PendingJobs =
            new BBList<ILogicExecutorJob>();

        public void AddJob(ILogicExecutorJob _job)
        {
            // A job that implements both interfaces is filed in both lists, so it runs twice.
            if (!(_job is ILogicExecutorFrameJob) && !(_job is ILogicExecutorTurnJob))
                throw new ArgumentException("Can only handle jobs implementing ILogicExecutorFrameJob or ILogicExecutorTurnJob");

            m_PendingJobs.Add(_job);
        }

        public void Reset()
        {
            // The remaining jobs run immediately, even those not yet due, before the lists are
            // cleared.
            foreach (var entry in m_FrameJobs)
                entry.Value.Execute();

            foreach (var entry in m_TurnJobs)
                entry.Value.Execute();

            m_FrameJobs.Clear();
            m_TurnJobs.Clear();

            // always add back pending jobs, if any
            foreach (var entry in m_PendingJobs)
            {
                if (entry is ILogicExecutorFrameJob)
                {
                    m_FrameJobs.Add(((ILogicExecutorFrameJob)entry).ExecutionGameTime, (ILogicExecutorFrameJob)entry);
                }
                if (entry is ILogicExecutorTurnJob)
                {
                    m_TurnJobs.Add(((ILogicExecutorTurnJob)entry).ExecutionGameTurn, (ILogicExecutorTurnJob)entry);
                }
            }
            m_PendingJobs.Clear();
        }

        public void UpdateFrame()
        {
            foreach (var pendingEntry in m_PendingJobs)
            {
                if (pendingEntry is ILogicExecutorFrameJob)
                    m_FrameJobs.Add(((ILogicExecutorFrameJob)pendingEntry).ExecutionGameTime, (ILogicExecutorFrameJob)pendingEntry);

                if (pendingEntry is ILogicExecutorTurnJob)
                    m_TurnJobs.Add(((ILogicExecutorTurnJob)pendingEntry).ExecutionGameTurn, (ILogicExecutorTurnJob)pendingEntry);
            }
            m_PendingJobs.Clear();

            // Stops at the first job that is not yet due; the list is sorted, so every job after
            // it is later as well.
            while (m_FrameJobs.Count > 0)
            {
                var nextEntry = m_FrameJobs.FirstEntry();
                if (nextEntry.Key > LogicMain.GameTime)
                    break;

                nextEntry.Value.Execute();
                // The entry is removed only after Execute returns, so the list head is still the
                // job that just ran.
                m_FrameJobs.RemoveAt(0);
            }

            while (m_TurnJobs.Count > 0)
            {
                var nextEntry = m_TurnJobs.FirstEntry();
                // Turn jobs are checked after every due frame job has run.
                if (nextEntry.Key > LogicMain.CurrentTurn)
                    break;

                nextEntry.Value.Execute();
                m_TurnJobs.RemoveAt(0);
            }
        }
    }
}
