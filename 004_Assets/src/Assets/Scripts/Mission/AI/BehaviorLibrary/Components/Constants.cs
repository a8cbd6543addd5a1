/*
 * String names prefixed Xml, used as keys for behavior tree XML data: node type, behavior,
 * children, and per-node fields such as name, delegate, counter max, forced return code and wait
 * time.
 */
namespace Assets.Scripts.Mission.AI.BehaviorLibrary.Components
{
    public static class Constants
    {
        public const string XmlBehaviorType = "BehaviorType";
        public const string XmlBehavior = "Behavior";
        public const string XmlChildren = "Children";

        public const string XmlName = "Name";
        public const string XmlDelegate = "Delegate";
        public const string XmlCounterMax = "CounterMax";
        public const string XmlForcedReturnCode = "ForcedReturnCode";
        public const string XmlWaitTime = "WaitTime";
    }
}
