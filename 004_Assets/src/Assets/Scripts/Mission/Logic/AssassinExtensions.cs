/*
 * Groups extension methods that take an AssassinCharacter, and one that takes an
 * IPlayerProfileCarrierEntity, along with static fields. Because the class is static, each field
 * exists once and is shared by all callers and characters. The navigation-mesh helper objects are
 * created once when the class is first used.
 */
using SharedBaseLib.Core;
using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.Entities;
using System.Collections.Generic;
using Assets.Scripts.Mission.Logic.StateMachines;
using UnityEngine;
using AcierProtocol;

namespace Assets.Scripts.Mission.Logic
{
    public static class AssassinExtensions
    {
        /// <summary>
        /// Static, so this single value is shared across all characters and lasts between calls. It
        /// starts at 0.
        /// </summary>
        public static float LastFallHeight = 0;

        /// <summary>
        /// Shared by all callers in the same way as LastFallHeight, and also starts at 0.
        /// </summary>
        public static int LastUsedLinkID = 0;

        public static void IncreaseKillTokenCount(this AssassinCharacter _entity)
        {
        }

        public static void EnterRoaming(this AssassinCharacter _entity)
        {
        }

        public static void RegisterInteraction(this AssassinCharacter _entity, EInteractionReason _interactionReason)
        {
        }

        public static void RegisteIncreaseToNotoriety(this AssassinCharacter _entity, float _minNotoriety)
        {
        }

        public static void RegisterDecreaseToNotoriety(this AssassinCharacter _entity, float _maxNotoriety)
        {
        }

        /// <summary>
        /// Pairs a float key with an enemy. It has no initializer, so it stays null until something
        /// assigns it.
        /// </summary>
        private static BBList<KeyValuePair<float, EnemyCharacter>> m_closeEnemies;
        //helper variables
        private static readonly UnityEngine.NavMeshPath m_dummyPath = new UnityEngine.NavMeshPath();
        /// <summary>
        /// Unlike the path above, this field is not readonly. As a struct it is held by value, so a
        /// readonly field could not be written in place.
        /// </summary>
        private static UnityEngine.NavMeshHit m_dummyHit = new UnityEngine.NavMeshHit();

        public static void SetSpeed(this AssassinCharacter _entity, EMovementSpeed _speed)
        {
        }

        /// <summary>
        /// Extends the interface rather than AssassinCharacter, so any entity carrying a player
        /// profile can call it.
        /// </summary>
        public static void ConfigureAnimationController(this IPlayerProfileCarrierEntity _entity, EStateType _profile, bool _wantsToStalk)
        {
        }

        /// <summary>
        /// Private and not an extension method: the patrol id and the PlayerMain instance are
        /// passed in explicitly.
        /// </summary>
        private static void ScheduleHidingInPatrol(EntityId _patrolId, PlayerMain _playerMain)
        {
        }
    }
}
