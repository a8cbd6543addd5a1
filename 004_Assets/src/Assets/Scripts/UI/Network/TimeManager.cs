using System;
using Assets.Scripts.UI.State;

namespace Assets.Scripts.UI.Network
{
    /// <summary>The time of the commands: the server's clock once the server told it, else this device's clock.</summary>
    public class TimeManager
    {
        public static readonly TimeManager instance = new TimeManager();

        /// <summary>The time now in unix milliseconds.</summary>
        public long GetTimestamp()
        {
            DateTime now = ServerTimeManager.Instance != null ? ServerTimeManager.Instance.ServerTime : DateTime.UtcNow;
            return new DateTimeOffset(DateTime.SpecifyKind(now, DateTimeKind.Utc)).ToUnixTimeMilliseconds();
        }
    }
}
