using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Motion;
using UnityEngine;

namespace Assets.Scripts.Mission.AI.Helper
{
    /// <summary>
    /// contains helper methods used by multiple AI classes
    /// </summary>
    public static class AiHelper
    {
        #region MEMBERS

        /// <summary>
        /// Shared with other AI classes.
        /// </summary>
        public const float MaxRemainingDistanceToStop = 0.1f;

        #endregion // MEMBERS

        #region PUBLIC

        /// <summary>
        /// sets up the TargetApproacher of the given character to actually approach its target
        /// </summary>
        public static void AttachApproachTarget(NpcCharacter _character, NavMeshPath _path,
                                                AcierProtocol.EMovementSpeed _speed)
        {
            // A null character is ignored.
            if (_character == null)
            {
                return;
            }

            //our character is not going to be chasing anymore, so we stop the timer.
            _character.StopChaseTimer();

            //we want to approach our target
            _character.AiTreeHolder.TargetApproacher.AttachApproachTarget(_path, _speed, true);

            // only play when pursue behavior was started
            if (_speed == AcierProtocol.EMovementSpeed.Sprint)
            {
                _character.SoundController.PlayPursue();
            }
        }

        /// <summary>
        /// This does nothing when the enemy or its runtime data is null. Otherwise it only sets the
        /// alarmed activity to APPROACH.
        /// </summary>
        public static void RestartAlarmedActivity(EnemyCharacter _enemy)
        {
            if (null == _enemy)
            {
                return;
            }

            if (_enemy.RuntimeData == null)
            {
                return;
            }

            _enemy.RuntimeData.Alarmed.State = BehaviorActivity.APPROACH;
        }

        #endregion // PUBLIC

        #region PRIVATE

        #endregion // PRIVATE
    }
}
