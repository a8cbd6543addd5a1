/*
 * Gathers extension methods on Character for weapons, combat, despawning, killing, combat
 * knowledge, path following and rotation. Killing is declared on ICharacterVitalityCarrierEntity,
 * so any entity carrying vitality can use it. The class also exposes a static readonly
 * navigation-mesh layer mask.
 */
using Assets.Scripts.Mission.Logic.Combat;
using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Logic.StateMachines;
using SharedBaseLib;
using UnityEngine;
using MovementState = Assets.Scripts.Animation.MovementState;
using AcierProtocol;

namespace Assets.Scripts.Mission.Logic
{
    public static class CharacterHelper
    {
        #region Weapon
        public static void ChooseWeaponState(this Character _entity, EWeaponCategory _weaponCategory, EWeaponState _weaponState)
        {
        }
        #endregion

        #region Combat
        public static void ExitCombat(this Character _entity, bool _dead)
        {
        }
        #endregion

        public static void Despawn(this Character _entity)
        {
        }

        #region Kill

        /// <summary>
        /// Takes the vitality interface rather than Character, so it applies to any entity that
        /// carries it.
        /// </summary>
        public static void KillCharacter(this ICharacterVitalityCarrierEntity _entity, EKillType _killType)
        {
        }

        #endregion

        public static void SetKnowinglyInCombat(this Character _entity)
        {
        }

        /// <summary>
        /// The convenience overload takes an EMovementSpeed value and fills in defaults: the path
        /// is not kept on cancel, the idle policy is DontCare, and the stopping distance is
        /// float.MaxValue.
        /// </summary>
        public static void StartFollowPath(this Character _character, EMovementSpeed _speed, NavMeshPath _path, bool _retainPathOnCancel = false, EStartIdleAnimAfterTaskPolicy _startIdleWhenFinishedPolicy = EStartIdleAnimAfterTaskPolicy.DontCare,
            float _stoppingDistance = float.MaxValue)
        {
        }

        /// <summary>
        /// This overload takes a raw float speed and has no defaults, so callers must give every
        /// argument.
        /// </summary>
        public static void StartFollowPath(this Character _character, float _speed, NavMeshPath _path, bool _retainPathOnCancel, EStartIdleAnimAfterTaskPolicy _startIdleWhenFinishedPolicy,
            float _stoppingDistance)
        {
        }

        public static void RotateInstantly(this Character _character, Vector3 _lookAtPos)
        {
        }

        /// <summary>
        /// Readonly, so it can only be assigned in a static initializer or static constructor.
        /// </summary>
        public static readonly int AutoPassableNavMeshLayerMask;
    }
}
