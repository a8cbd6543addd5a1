/*
 * Declares the get-hit task on the immediate layer. Its parameters give the hit's source as a
 * position provider, the melee attack type, the reaction direction and whether death is forced.
 * The task has readonly fields for the source, the attack type and the forced-death flag.
 */
using System;
using UnityEngine;
using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.Entities;
using DateTime = System.DateTime;
using Assets.Scripts.Mission.Logic;

namespace Assets.Scripts.Animation.Tasks
{
    public class AnimationTaskGetHit : AnimationTaskBase
    {
        #region params
        public new class Parameters : AnimationTaskParameters
        {
            public IPositionProvider Source { get; set; }
            public AttackMeleeType AttackMeleeType { get; set; }
            public Vector3 ReactionDirection { get; set; }
            public Boolean ForceDead { get; set; }

            public Parameters()
                : base(sTaskType)
            {
            }
        }
        /// <summary>
        /// It is the only task in these files placed on the immediate layer.
        /// </summary>
        public static readonly AnimationTaskProperties Properties = new AnimationTaskProperties()
        {
            Layer = AnimationTaskManager.ELayer.Immediate,
            ParametersTemplate = new Parameters()
        };
        #endregion

        public const AnimationTaskType sTaskType = AnimationTaskType.GetHit;
        public override AnimationTaskType TaskType { get { return sTaskType; } }

        /// <summary>
        /// These readonly fields can only be set in a constructor of this class.
        /// </summary>
        private readonly IPositionProvider m_source;
        private readonly AttackMeleeType m_attackMeleeType;
        private readonly bool m_forceDead;

        private bool m_targetDied = false;
        private bool m_stateReached = false;

        /// <summary>
        /// Entry and exit override the base without calling it, so the base's state entry and exit
        /// don't run.
        /// </summary>
        public override void OnEnter()
        {
        }

        public override void OnExit(Boolean _isCanceled)
        {
        }
        private void OnStateEntered(object _sender, AnimatorStateMachine.StateEventArgs _state)
        {
        }

        public override void OnDispose()
        {
        }
    }
}
