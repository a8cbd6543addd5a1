/*
 * Holds extension methods on EnemyCharacter for alarm, disguise and confusion states, plus a
 * static search for enemies near a point. The search takes a predicate to choose which enemies
 * count.
 */
using System;
using SharedBaseLib.Core;
using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Logic.StateMachines;
using UnityEngine;
using Target = Assets.Scripts.Mission.Logic.StateMachines.CharacterAwareness.Target;

namespace Assets.Scripts.Mission.Logic
{
    public static class EnemyHelper
    {
        #region SetAlarmed

        /// <summary>
        /// Private and const, so its value is fixed at compile time and visible only inside this
        /// class.
        /// </summary>
        private const float ConfusedDurationFactor = 0.01f;

        public static void SetAlarmed(this EnemyCharacter _enemy, AlarmedState.AlarmedPayload _otherPayload)
        {
        }

        #endregion

        public static void SetDisguised(this EnemyCharacter _entity, bool _disguised)
        {
        }

        /// <summary>
        /// Leaving _playTransition out passes true.
        /// </summary>
        public static void RefreshDisguise(this EnemyCharacter _entity, bool _playTransition = true)
        {
        }

        public static void SetConfusedByPlayerFleeing(this EnemyCharacter _enemy)
        {
        }

        /// <summary>
        /// Not an extension method. Results go into a list the caller supplies, so the caller owns
        /// the list and can reuse it.
        /// </summary>
        public static void FindEnemiesInRange(Vector3 _center, float _range, Predicate<EnemyCharacter> _predicate, BBList<EnemyCharacter> _result)
        {
        }
    }
}
