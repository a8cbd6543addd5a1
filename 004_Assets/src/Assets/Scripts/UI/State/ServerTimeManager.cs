using System;
using Assets.Scripts.UI.Utils;

namespace Assets.Scripts.UI.State
{
    public sealed class ServerTimeManager
    {
        /// <summary>
        /// The value is Unix milliseconds. The offset is server minus local, so a value 5000 ms
        /// ahead of the local clock gives +5 s.
        /// </summary>
        public long Time { set { m_timeJava = value; m_offsetUtc = DateTimeOffset.FromUnixTimeMilliseconds(value).UtcDateTime - DateTime.UtcNow; } }
        private long m_timeJava;
        private TimeSpan m_offsetUtc;

        /// <summary>
        /// The clock of the game server (set from its time), or null before the server has sent it.
        /// </summary>
        public static ServerTimeManager Instance { get; set; }

        /// <summary>
        /// The server's time now (UTC): the local clock moved by the offset to the server's.
        /// </summary>
        public DateTime ServerTime
        {
            get { return DateTime.UtcNow + m_offsetUtc; }
        }
    }
}
