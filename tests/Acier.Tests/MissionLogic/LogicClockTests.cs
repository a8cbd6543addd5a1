/*
 * Measures LogicMain's turn counter, which a LogicMainDriver component advances through the player
 * loop. Each test loads a mission, runs simulated time and reads CurrentTurn. The counter should
 * advance about ten turns a second while loaded, not at all when GlobalTimeScale is zero or after
 * unloading, and restart from its load when a mission is loaded again. Dispose restores the time
 * scale and unloads, because LogicMain's state is static.
 */
using System;
using AcierProtocol;
using UnityEngine;
using Xunit;

namespace Acier.Tests.MissionLogic
{
    /// <summary>
    /// The logic clock: LogicMainDriver, run by the player loop, drives LogicMain, whose turn handler counts the turns.
    /// </summary>
    public sealed class LogicClockTests : IDisposable
    {
        public LogicClockTests()
        {
            PlayerLoop.Reset();
            PlayerLoop.RethrowExceptions = true;
        }

        public void Dispose()
        {
            LogicMain.OnMissionUnloaded();
            LogicMain.GlobalTimeScale = 1f;
            PlayerLoop.RethrowExceptions = false;
            PlayerLoop.Reset();
        }

        [Fact]
        public void ARunningMissionRunsTenTurnsASecond()
        {
            new GameObject("Logic").AddComponent<LogicMainDriver>();
            LogicMain.OnMissionLoad(EMissionType.Mission_EMissionType);
            LogicMain.OnMissionLoaded();
            // One frame runs before the baseline is taken. The range of 9 to 11 allows for frame
            // boundaries falling on either side of a turn.
            PlayerLoop.RunFrame();
            int start = LogicMain.CurrentTurn;

            PlayerLoop.RunFor(1f);

            Assert.InRange(LogicMain.CurrentTurn - start, 9, 11);
        }

        [Fact]
        public void NoTurnRunsWhileTheMissionIsUnloadedOrPaused()
        {
            new GameObject("Logic").AddComponent<LogicMainDriver>();
            LogicMain.OnMissionLoad(EMissionType.Mission_EMissionType);
            LogicMain.OnMissionLoaded();
            PlayerLoop.RunFor(0.5f);
            // The count is read after one paused frame, and a full second of frames must then add
            // no turn.
            LogicMain.GlobalTimeScale = 0f;
            PlayerLoop.RunFrame();
            int paused = LogicMain.CurrentTurn;
            PlayerLoop.RunFor(1f);
            Assert.Equal(paused, LogicMain.CurrentTurn);

            LogicMain.GlobalTimeScale = 1f;
            // The scale goes back to 1 before unloading, which shows that the unload alone stops
            // the turns.
            LogicMain.OnMissionUnloaded();
            PlayerLoop.RunFor(1f);
            Assert.Equal(paused, LogicMain.CurrentTurn);
        }

        [Fact]
        public void AMissionLoadedAfterAnotherCountsItsTurnsFromItsLoad()
        {
            new GameObject("Logic").AddComponent<LogicMainDriver>();
            LogicMain.OnMissionLoad(EMissionType.Mission_EMissionType);
            LogicMain.OnMissionLoaded();
            PlayerLoop.RunFor(1f);
            LogicMain.OnMissionUnloaded();
            PlayerLoop.RunFor(3f);

            LogicMain.OnMissionLoad(EMissionType.Mission_EMissionType);
            LogicMain.OnMissionLoaded();
            PlayerLoop.RunFor(0.5f);

            // Half a second at ten turns a second gives 5. If the first mission's turns, about 10,
            // had been kept, the count would be near 15.
            Assert.InRange(LogicMain.CurrentTurn, 4, 6);
        }
    }
}
