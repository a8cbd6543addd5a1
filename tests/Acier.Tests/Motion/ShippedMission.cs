using System;
using System.Linq;
using Acier.Tests.MissionLogic;
using Assets.Scripts.Mission;
using Assets.Scripts.Mission.Logic;
using Assets.Scripts.Mission.Logic.Entities;
using SolraDor.Acier;
using UnityEngine;

namespace Acier.Tests.Motion
{
    /// <summary>
    /// The motion tests' set-up: the shipped mission (santacroce_0001.xml) prepared as the mission manager and the
    /// scene loader load it, run a moment, and shut down after each test.
    /// </summary>
    public abstract class ShippedMission : IDisposable
    {
        /// <summary>
        /// The bench's interpreter, whose kill the player's taps on an enemy ask for.
        /// </summary>
        protected sealed class BenchKill : BenchInterpreter
        {
            /// <summary>
            /// Makes the protected hotspot kill callable from a test and returns what it returns.
            /// </summary>
            public bool Kill(EntityId _id)
            {
                return OnKillFromHotspot(_id);
            }
        }

        /// <summary> Loads the mission and runs its first second. </summary>
        protected ShippedMission()
        {
            Load();
            Seconds(1.0f);
        }

        /// <summary> Loads the mission and runs its first frames. </summary>
        protected ShippedMission(int _frames)
        {
            Load();
            PlayerLoop.RunFrames(_frames);
        }

        /// <summary>
        /// Reset comes first so nothing queued by an earlier test runs here. Rethrowing makes an
        /// exception inside a frame fail the test. The game database has to exist before the
        /// mission manager and scene loader prepare the mission.
        /// </summary>
        static void Load()
        {
            PlayerLoop.Reset();
            PlayerLoop.RethrowExceptions = true;
            SantaCroce.CreateGameDB();
            MissionManager.Instance.PrepareMissionLoad(false);
            SceneLoader.Instance.PrepareScene(SantaCroce.Xml(), false);
        }

        /// <summary>
        /// Rethrowing is turned off again so tests that do not set it are not failed by it.
        /// </summary>
        public void Dispose()
        {
            MissionManager.Shutdown();
            PlayerLoop.RethrowExceptions = false;
            PlayerLoop.Reset();
        }

        /// <summary>
        /// Runs fixed 0.1 s frames until the total reaches the given seconds, e.g. about ten frames
        /// for 1.0. Because t adds up in float, a whole multiple can come out one frame long or
        /// short.
        /// </summary>
        protected static void Seconds(float _seconds)
        {
            for (float t = 0.0f; t < _seconds; t += 0.1f)
            {
                PlayerLoop.RunFrame(0.1f);
            }
        }

        /// <summary> A finger down and up at the screen point of the world position, as the host's touch does; each a frame of the step. </summary>
        protected static void Touch(Vector3 _worldPosition, float _frameStep)
        {
            // The screen point's depth is dropped; a touch has only x and y.
            Vector2 at = Camera.main.WorldToScreenPoint(_worldPosition);
            // Began and Ended each get their own frame, so the input sees the finger go down and
            // then up.
            Input.SetTouches(new Touch { fingerId = 0, position = at, phase = TouchPhase.Began, tapCount = 1 });
            PlayerLoop.RunFrame(_frameStep);
            Input.SetTouches(new Touch { fingerId = 0, position = at, phase = TouchPhase.Ended, tapCount = 1 });
            PlayerLoop.RunFrame(_frameStep);
        }

        /// <summary> The game entity of the mission's NPC spawn node of this name. </summary>
        protected static GameEntity Npc(string _name)
        {
            // Inactive spawns are searched too. Single throws unless exactly one spawn has that
            // name.
            return SceneLoader.Instance.Root.GetComponentsInChildren<MissionNpcSpawn>(true).Single(_spawn => _spawn.name == _name).GameEntity;
        }
    }
}
