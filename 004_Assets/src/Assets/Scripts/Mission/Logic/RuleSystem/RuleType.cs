namespace Assets.Scripts.Mission.Logic.RuleSystem
{
    /// <summary>
    /// Rule parameter values: <see cref="NullValue"/> marks a parameter that is not given and takes the rule's default.
    /// </summary>
    public static class RuleType
    {
        public sealed class NullValue
        {
            /// <summary>
            /// The float a rule parameter list uses for a parameter that is not given.
            /// </summary>
            public static float ToFloat()
            {
                return float.MinValue;
            }

            public override string ToString()
            {
                return "null";
            }
        }
    }
}
