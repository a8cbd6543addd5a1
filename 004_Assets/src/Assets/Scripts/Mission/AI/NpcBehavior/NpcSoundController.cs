using Assets.Scripts.Audio;
using Database;

namespace Assets.Scripts.Mission.AI.NpcBehavior
{
    /// <summary>
    /// The sounds an NPC's behavior plays.
    /// </summary>
    public class NpcSoundController
    {
        /// <summary> The sound the NPC plays when it starts pursuing its target (none when not set). </summary>
        public GameID PursueSound { set; get; }

        /// <summary>
        /// Plays the pursue sound, if the NPC has one.
        /// </summary>
        public void PlayPursue()
        {
            // The default GameID stands for no sound set, so nothing plays until PursueSound is
            // assigned.
            if (!PursueSound.Equals(default(GameID)))
            {
                AudioManager.Instance.Play(PursueSound);
            }
        }
    }
}
