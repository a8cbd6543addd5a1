/*
 * Links the character pool to game entities. EntityData pairs a GameEntity with a float priority,
 * and OrderByPriorityComparator orders such records with the highest priority first. Static
 * helpers switch character objects on or off, show them, and react to mission load and unload. The
 * static Characters collection hands out records by index.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Assets.Scripts.Mission.Definitions;
using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.Entities;
using UnityEngine;
using Random = UnityEngine.Random;
using SharedBaseLib;
using SharedBaseLib.Core;

namespace Assets.Scripts.Mission.Logic.CharacterPooling
{
    public static partial class LogicAdapter
    {
        /// <summary>
        /// EntityData is a value type, so changing Priority on a copied value leaves the stored
        /// record unchanged.
        /// </summary>
        public struct EntityData
        {
            public readonly GameEntity Entity;

            public float Priority;

            /// <summary>
            /// A new record starts at priority 0.
            /// </summary>
            public EntityData(GameEntity _entity)
            {
              this.Entity = _entity;
              this.Priority = 0.0f;
            }
        }

        public partial class OrderByPriorityComparator : IComparer<EntityData>
        {
            /// <summary>
            /// Orders the entities by descending priority: the most important ones come first.
            /// </summary>
            public int Compare(EntityData _a, EntityData _b)
            {
                // Swapping the arguments reverses the order: for a = 3 and b = 1, 1.CompareTo(3)
                // is -1, so a sorts before b.
                return _b.Priority.CompareTo(_a.Priority);
            }
        }

        /// <summary>
        /// One static collection shared by every caller.
        /// </summary>
        public static readonly LogicAdapter.CharacterCollection Characters = new CharacterCollection();

        public static void OnSetActive(GameObject _go, bool _activate)
        {
        }

        public static void OnSetActive(GameObject _go, NavMeshAgent _agent, bool _activate)
        {
        }

        public static void ShowCharacter(GameObject _go, bool _show)
        {
        }

        public static void OnMissionUnload()
        {
        }

        public static void OnMissionLoad()
        {
        }

        public class CharacterCollection
        {
            public LogicAdapter.EntityData this[int _index]
            {
                get
                {
                  // Any index yields a record with no entity and priority -1, which sorts after
                  // every record with a priority of 0 or more.
                  LogicAdapter.EntityData entityData = new LogicAdapter.EntityData(null);
                  entityData.Priority = -1f;
                  return entityData;
                }
            }
        }
    }
}
