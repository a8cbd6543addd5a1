using System;
using System.Linq;
using Assets.Scripts.Mission;
using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Utilities;
using UnityEngine;
using Xunit;

namespace Acier.Tests.Motion
{
    /// <summary>
    /// The shipped mission's patrol: the formation takes its patrol definition by name and walks the route of its
    /// waypoints back and forth, standing at each for the waypoint's idle time.
    /// </summary>
    public sealed class PatrolTests : ShippedMission
    {
        /// <summary> Runs frames until the condition holds; the seconds it took, or -1 when it did not within the limit. </summary>
        static float SecondsUntil(Func<bool> _condition, float _limit)
        {
            // Steps of 0.1 s, checking before each frame. A condition that already holds gives 0,
            // and a 30 s limit gives about 300 checks.
            for (float t = 0.0f; t < _limit; t += 0.1f)
            {
                if (_condition())
                {
                    return t;
                }
                PlayerLoop.RunFrame(0.1f);
            }
            return -1.0f;
        }

        [Fact]
        public void ThePatrolWalksItsWaypointsBackAndForth()
        {
            // Single throws unless the mission holds exactly one formation.
            MissionNpcFormation formation = SceneLoader.Instance.Root.GetComponentsInChildren<MissionNpcFormation>(true).Single();
            Patrol patrol = formation.Patrol;
            Vector3[] route = { new Vector3(40.0f, 2.5f, 0.0f), new Vector3(56.0f, 2.5f, 0.0f), new Vector3(56.0f, 2.5f, 18.0f) };
            Assert.Equal("patrol_basilica", (string)formation.Definition.GameID);
            Assert.Equal(route, patrol.Waypoints);

            // it waits 4 s at the first waypoint, walks to the second, talks there 6 s, walks on to the third
            Assert.Equal(route[0], patrol.Position);
            // 2.5 s is within the 4 s wait, so the patrol has not moved.
            Seconds(2.5f);
            Assert.Equal(route[0], patrol.Position);
            Assert.True(SecondsUntil(() => Vector3.Distance(route[1], patrol.Position) < 0.01f, 30.0f) >= 0.0f, "patrol at " + patrol.Position);
            // 5 s is within the 6 s talk at the second waypoint.
            Seconds(5.0f);
            Assert.Equal(route[1], patrol.Position);
            Assert.True(SecondsUntil(() => Vector3.Distance(route[2], patrol.Position) < 0.01f, 30.0f) >= 0.0f, "patrol at " + patrol.Position);

            // the end of the route: it turns back to the second waypoint
            Seconds(0.5f);
            // Index 1 is the second waypoint, the one the patrol heads back to.
            Assert.Equal(1, patrol.CurrentWaypointIndexOnRoute);
            Assert.True(patrol.Position.z < route[2].z);
        }
    }
}
