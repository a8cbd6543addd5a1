using System.Collections.Generic;
using Assets.Scripts.Mission.Logic.Entities;

namespace Assets.Scripts.Mission
{
    public partial class MissionManager
    {
        /// <summary>
        /// One of the mission's actors, as the mission code reaches them.
        /// </summary>
        public class MissionActor
        {
            /// <summary>
            /// Wraps the given character; null is kept as is, and Entity and Controller then hand
            /// on null.
            /// </summary>
            public MissionActor(Character _character)
            {
                Character = _character;
            }

            public Character Character { get; private set; }

            /// <summary>
            /// The actor's entity in the mission.
            /// </summary>
            public Entity Entity { get { return Character; } }

            /// <summary>
            /// What moves the actor.
            /// </summary>
            public ActorController Controller { get { return new ActorController(Character); } }
        }

        /// <summary>
        /// What moves an actor: its movable.
        /// </summary>
        public class ActorController
        {
            public ActorController(Character _character)
            {
                // The movable is built here, and MissionActor.Controller builds a new controller
                // on every read, so no movement state lasts between reads.
                Movable = new ActorMovable(_character);
            }

            public ActorMovable Movable { get; private set; }
        }

        /// <summary>
        /// An actor's movement: driven by its controls, or automated (a scripted sequence moves it).
        /// </summary>
        public class ActorMovable
        {
            private readonly Character m_character;

            public ActorMovable(Character _character)
            {
                m_character = _character;
            }

            /// <summary>
            /// Hands the actor's movement to a scripted sequence, or back: the actor's navigation agent stops following
            /// its path while automated.
            /// </summary>
            public void SetAutomated(bool _automated)
            {
                // A null character, a missing game object or a missing NavMeshAgent each make this
                // call do nothing.
                UnityEngine.GameObject gameObject = m_character != null ? m_character.GameObject : null;
                UnityEngine.NavMeshAgent agent = gameObject != null ? gameObject.GetComponent<UnityEngine.NavMeshAgent>() : null;
                if (agent != null)
                {
                    // True halts path following while a scripted sequence moves the actor; false
                    // lets the agent follow its path again.
                    agent.isStopped = _automated;
                }
            }
        }

        /// <summary>
        /// Whether the player moves by itself (a scripted sequence, such as the outro, leads it).
        /// </summary>
        public bool ForcePlayerAutoMove { get; set; }

        /// <summary>
        /// The mission's actors: the player first.
        /// </summary>
        public List<MissionActor> Actors
        {
            get
            {
                // A new list on every read, so adding to it or removing from it changes no list
                // the manager keeps.
                var actors = new List<MissionActor>();
                // With no player entity the list is empty, never null.
                if (LogicMain.PlayerEntity != null)
                {
                    actors.Add(new MissionActor(LogicMain.PlayerEntity));
                }
                return actors;
            }
        }
    }
}
