/*
 * Holds one GameObject in memory as the reader and writer exchange it: its name, position,
 * rotation, component data and child nodes, forming a tree.
 */
using System.Collections.Generic;

namespace SharedDataLib.Mission.Serialization
{
    public class SerializedNode
    {
        public SerializedNode()
        {
            Children = new List<SerializedNode>();
            Components = new List<SerializedNodeComponent>();
        }

        public readonly List<SerializedNode> Children;

        public readonly List<SerializedNodeComponent> Components;

        public float eulerAnglesx;

        public float eulerAnglesy;

        public float eulerAnglesz;

        public string name;

        public float positionx;

        public float positiony;

        public float positionz;
    }
}
