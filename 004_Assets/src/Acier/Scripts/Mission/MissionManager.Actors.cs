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
            public MissionActor(Character _character)
            {
                Character = _character;
            }

            public Character Character { get; private set; }

            /// <summary>
            /// The actor's entity in the mission.
            /// </summary>
            public Entity Entity { get { return Character; } }
        }

        /// <summary>
        /// The mission's actors: the player first.
        /// </summary>
        public List<MissionActor> Actors
        {
            get
            {
                var actors = new List<MissionActor>();
                if (LogicMain.PlayerEntity != null)
                {
                    actors.Add(new MissionActor(LogicMain.PlayerEntity));
                }
                return actors;
            }
        }
    }
}
