using System;
using Assets.Scripts.UI.Utils;

namespace Assets.Scripts.UI.State
{
    public sealed class ServerTimeManager
    {
        public long Time { set { m_timeJava = value; } }
        private long m_timeJava;
        private TimeSpan m_offsetUtc;
    }
}
