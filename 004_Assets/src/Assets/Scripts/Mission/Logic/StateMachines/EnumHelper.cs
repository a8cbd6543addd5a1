using System;

namespace Assets.Scripts.Mission.Logic.StateMachines
{
    /// <summary>
    /// Helpers for enum values.
    /// </summary>
    public static class EnumHelper
    {
        /// <summary>
        /// The position of the lowest flag set in <paramref name="_mask"/>, -1 if none is.
        /// </summary>
        public static int GetPositionInFlagEnum(ushort _mask)
        {
            for (int i = 0; i < 16; ++i)
            {
                if ((_mask & (1 << i)) != 0)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// The value as it is sent in a signal (its name in lower case).
        /// </summary>
        public static string ToPackedString(this Enum _value)
        {
            return _value.ToString().ToLowerInvariant();
        }
    }
}
