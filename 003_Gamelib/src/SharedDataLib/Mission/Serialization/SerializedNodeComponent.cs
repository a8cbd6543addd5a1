/*
 * Pairs a piece of mission data with the node that owns it and the type string from its Component
 * element; all four values are set once in the constructor and have private setters.
 */
using System;

namespace SharedDataLib.Mission.Serialization
{
    public class SerializedNodeComponent
    {
        /// <summary>
        /// DataType is the runtime type of _data, for example ObjectiveUiData when the element was
        /// read under "Ui"; a null _data throws NullReferenceException at GetType.
        /// </summary>
        public SerializedNodeComponent(SerializedNode _ownerNode, MissionBaseData _data, string _componentType)
        {
            Node = _ownerNode;
            NodeData = _data;
            DataType = _data.GetType();
            ComponentType = _componentType;
        }

        private MissionBaseData nodeData;


        public MissionBaseData NodeData
        {
            get
            {
                return nodeData;
            }
            private set
            {
                nodeData = value;
            }
        }

        private Type dataType;

        public Type DataType
        {
            get
            {
                return dataType;
            }
            private set
            {
                dataType = value;
            }
        }

        private string componentType;

        public string ComponentType
        {
            get
            {
                return componentType;
            }
            private set
            {
                componentType = value;
            }
        }

        private SerializedNode node;

        public SerializedNode Node
        {
            get
            {
                return node;
            }
            private set
            {
                node = value;
            }
        }
    }
}
