/*
 * For every group of decor cells in the procedural layout, places one instance of library decor 2
 * near the group's first cell. If that instance has a PigeonController, the method gives it a path
 * of points offset from each following cell, plus a scaled path length, and starts its movement. A
 * small share of these instances is then deactivated at random. It returns early when the prefab
 * or the layout's decor data is missing, so it must run after the layout is built.
 */
using System.Collections.Generic;
using Assets.Scripts.Mission.Logic.Entities;
using UnityEngine;

namespace Assets.Scripts.Mission.Environment
{
    public static class PigeonSpawner
    {
        public static void OnMissionLoaded()
        {
            var prefab = AnimusCharacter.Current.LibraryAPI.GetDecor(2);
            if (prefab == null)
                return;

            var decors = ProceduralMissionManager.Instance.LayoutData.DecorsData;

            if(decors == null)
                return;

            foreach(var decorCells in decors.Values)
            {
                var eDecors = decorCells;

                // Only the first cell spawns an object and the remaining cells become path points;
                // an empty group fails MoveNext and is skipped.
                var enumerator = eDecors.GetEnumerator();
                if(enumerator.MoveNext())
                {
                    Vector3 p1 = (Vector3)enumerator.Current.WorldPosition();
                    Quaternion rot = Quaternion.AngleAxis(UnityEngine.Random.Range(0, 360), Vector3.up);
                    // Vector3.one.normalized has length 1, so every point lies exactly Scale units
                    // from its cell, turned by a random angle about the up axis and raised by
                    // Scale/√3 (about 0.577 when Scale is 1).
                    Vector3 startPos = p1 + rot * (Vector3.one.normalized * MissionManager.Instance.Scale);
                    var go = Factory.Instantiate(prefab, startPos, rot);
                    var pathController = go.GetComponentInChildren<PigeonController>();

                    if(null != pathController)
                    {
                        float totalLength = 0;
                        List<Vector3> pathPoints = new List<Vector3>(5);
                        pathPoints.Add(startPos);

                        while(enumerator.MoveNext())
                        {
                            Vector3 p2 = (Vector3)enumerator.Current.WorldPosition();

                            rot = Quaternion.AngleAxis(UnityEngine.Random.Range(0, 360), Vector3.up);
                            Vector3 endPos = p2 + rot * (Vector3.one.normalized * MissionManager.Instance.Scale);

                            pathPoints.Add(endPos);

                            float length = Mathf.Sqrt((p2.x - p1.x) * (p2.x - p1.x) + (p2.y - p1.y) * (p2.y - p1.y) + (p2.z - p1.z) * (p2.z - p1.z)) * 8;
                            totalLength += length;
                            // Advancing p1 makes each segment run from the previous cell to the
                            // next.
                            p1 = p2;
                        }

                        pathController.StartFlocking = true;
                        pathController.TotalPath = totalLength * MissionManager.Instance.Scale;
                        pathController.PathPoints = pathPoints;
                        pathController.IsStartPathMove = true;

                        // Random.Range(int, int) excludes its upper bound, so this yields 0..98
                        // and only 96, 97 and 98 pass: 3 of 99 spawned objects are hidden.
                        if(Random.Range(0, 99) > 95)
                        {
                            go.SetActive(false);
                        }
                    }
                }
            }
        }
    }
}
