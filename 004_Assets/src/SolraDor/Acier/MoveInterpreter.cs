using Assets.Scripts.Mission.Logic;
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Motion;
using UnityEngine;
using SolraDor.Messenger;
using SolraDor.Utils;

namespace SolraDor.Acier
{
    /// <summary>
    /// Front of player movement. Each update runs the touch interpreter and then the gamepad
    /// interpreter; both reach back to this instance for Enabled and Input.
    /// </summary>
    public class MoveInterpreter : IconInterpreter
    {
        private const float CivilianCoverSearchRadius = 1.1f;
        private const float CivilianCoverSteeringDotThreshold = 0.6f;
        private const float CivilianCoverMinPatrolDistSqr = 0.09f;

        private const float CivilianCoverMaxPatrolDistSqr = 1f;

        // not set next approach point if distance is greater that that - reset cover position to CivilianCoverPosition zero
        // this can happen if player circles around cover position by cover blocks character to aproach the target point
        // use verticaldistace
        private const float CivilianCoverMaxCurrentToPatrolDistSqr = 4f * 4f;

        private const float CivilianCoverMaxPatrolDistSqrStand = 0.7f * 0.7f;

        //gibt den Zeitrahmen an, in dem der Spieler noch springen darf 
        public static float EdgeJumpDelay = 0.1f;
        //gibt den Zeitrahmen an, wie lange der Spieler mindestens an der Kante verweilen muss, bevor er springen darf
        public float MinEdgeJumpTime = 0f;

        //zeigt wann die Position des spielers für den Move Interpreter am Rand zum Springen ist
        //(zeitlich und räumlich -> innerhalb beider Zeitfenster)
        public bool AtEdge = false;

        // set if player was at the edge in the previous frame
        // set to false, when player reached startpoint
        public bool WasAtEdge = false;

        private bool m_enabled = false;
        private bool m_justEnabled = false;
        private bool m_playNextRebound = false;

        private MoveInterpreterGamepad m_padInterpreter;
        private MoveInterpreterTouch m_touchInterpreter;

        public MoveInterpreter()
        {
            m_padInterpreter = new MoveInterpreterGamepad(this);
            m_touchInterpreter = new MoveInterpreterTouch(this);
        }

        public MoveInterpreterGamepad PadInterpreter
        {
            private set { m_padInterpreter = value; }
            get { return m_padInterpreter; }
        }

        /// <summary> Whether the player may move their character. </summary>
        public bool Enabled
        {
            get { return m_enabled; }
        }

        /// <summary> Where the interpreter sends the player's intents. </summary>
        public MissionLogic.InputDispatcher Input
        {
            // Read from the current MissionLogic instance on every access, not kept.
            get { return MissionLogic.Instance.Input; }
        }

        public MoveInterpreterTouch TouchInterpreter
        {
            private set { m_touchInterpreter = value; }
            get { return m_touchInterpreter; }
        }

        public eLinkType NextAcrobaticLinkType;
        public ParcourHelper.EEnvironmentInteraction NextAcrobaticInteraction;
        public OffMeshLinkEntity NextAcrobaticLink;
        public GameObject NextAcrobaticTargetObject;
        public bool HasNextAcrobaticInteraction;
        public float NextAcrobaticInteractionDistance;

        public static bool Debugging = false;

        public override bool InputEnabled
        {
            set
            {
                // True only from a disabled-to-enabled switch until the end of the next OnUpdate.
                // Setting false, or true again, clears it.
                m_justEnabled = value && !m_enabled;
                m_enabled = value;
                base.InputEnabled = value;
                // The touch interpreter adds or drops its tap listener on this flag, so taps
                // follow it.
                m_touchInterpreter.InputEnabled = value;
            }
        }

        public static float AnticipateDistance = 1.5f;

        public void SetCurrentDesiredVelocity(Vector3 _velocity)
        {
        }

        /// <summary>
        /// The touch and the gamepad interpreters read the player's input.
        /// </summary>
        public override void OnUpdate()
        {
            m_touchInterpreter.OnUpdate();
            m_padInterpreter.Update();
            // Cleared after both interpreters ran, so each saw the just-enabled state for one
            // update.
            m_justEnabled = false;
        }

    }
}
