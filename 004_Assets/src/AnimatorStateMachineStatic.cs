/*
 * Builds a lookup model of an animator controller from a DataSerializerBase stream: default
 * parameters, layers, nested state machines, states and transitions. Serialize clears every
 * collection, reads the controller-level parameters and layers and, when StateMachine data is
 * present, builds a root StateMachine whose constructor recursively reads child machines, states
 * and their transitions. FillLookup then walks that tree to register every machine, state and
 * transition by name hash, link each transition to its source and target state, and precompute
 * parent-machine chains in StateMachineRoutes. DefaultParameters is shared: the controller and
 * every StateMachine write into it, keyed by name hash.
 */
using System;
using SharedBaseLib.Core;
using SharedBaseLib.Serialization;
using UnityEngine;

public partial class AnimatorStateMachineStatic
{
    /// <summary>
    /// Key names of the serialized data; the Serialize methods compare against the same text
    /// written as literals, so a key has to match in both places.
    /// </summary>
    private const string kParameter = "Parameter";
    private const string kName = "n";
    private const string kNameHash = "nh";
    private const string kParamType = "t";
    private const string kParamDefault = "default";
    private const string kTransition = "Transition";
    private const string kTransitionAtomic = "atomic";
    private const string kTransitionTarget = "target";
    private const string kState = "State";
    private const string kStateMachine = "StateMachine";
    private const string kStateDefaultHash = "defaultHash";
    private const string kRoot = "Root";
    private const string kParameters = "Parameters";
    private const string kLayer = "Layer";
    /// <summary>
    /// Cleared at the start of each Serialize; readonly, so the list instance stays the same for
    /// the object's life.
    /// </summary>
    private readonly BBList<AnimatorStateMachineStatic.Layer> m_Layer;
    /// <summary>
    /// Every registered state machine by name hash, filled by FillLookup; a repeated hash keeps
    /// whichever machine was stored last.
    /// </summary>
    private BBDictionary<int, AnimatorStateMachineStatic.StateMachine> m_StateMachines;
    /// <summary>
    /// Every state by name hash, filled by FillLookup from each machine's own state list.
    /// </summary>
    private BBDictionary<int, AnimatorStateMachineStatic.State> m_States;
    /// <summary>
    /// Every transition by name hash, filled by FillLookup while it walks each state's transitions.
    /// </summary>
    private BBDictionary<int, AnimatorStateMachineStatic.Transition> m_Transitions;
    /// <summary>
    /// With End null the value is the chain of parent machines from a state's direct parent up to
    /// the top; with two states it is the leading part of those chains that the two share.
    /// </summary>
    private BBDictionary<AnimatorStateMachineStatic.StateMachineRoute, BBList<AnimatorStateMachineStatic.StateMachine>> m_StateMachineRoutes;
    /// <summary>
    /// Shared by the controller-level read and every StateMachine.Serialize; a parameter read later
    /// replaces an earlier one with the same hash.
    /// </summary>
    private BBDictionary<int, AnimatorStateMachineStatic.Parameter> m_DefaultParameters;

    /// <summary>
    /// Only sets the name and creates empty collections; all content comes from Serialize.
    /// </summary>
    public AnimatorStateMachineStatic(string _name)
    {
        this.ControllerName = _name;
        this.m_Layer = new BBList<AnimatorStateMachineStatic.Layer>();
        this.m_StateMachines = new BBDictionary<int, AnimatorStateMachineStatic.StateMachine>();
        this.m_States = new BBDictionary<int, AnimatorStateMachineStatic.State>();
        this.m_Transitions = new BBDictionary<int, AnimatorStateMachineStatic.Transition>();
        this.m_StateMachineRoutes = new BBDictionary<AnimatorStateMachineStatic.StateMachineRoute, BBList<AnimatorStateMachineStatic.StateMachine>>();
        this.m_DefaultParameters = new BBDictionary<int, AnimatorStateMachineStatic.Parameter>();
    }

    public void Serialize(DataSerializerBase _s, bool _includeName)
    {
        // Clearing first means a second call replaces the earlier contents instead of merging with
        // them.
        this.m_Layer.Clear();
        this.m_States.Clear();
        this.m_Transitions.Clear();
        this.m_StateMachines.Clear();
        this.m_StateMachineRoutes.Clear();
        this.m_DefaultParameters.Clear();
        string name1 = _s.GetName();
        // The serializer's current name replaces the name given to the constructor.
        this.ControllerName = name1;
        DataSerializerBase.DataSerializationDescriptor data1 = _s.GetData(name1);
        try
        {
            // DownIndent runs in finally, so the matching step happens even if reading throws
            // partway.
            _s.SaveIndent();
            DataSerializerBase dataSerializerBase = data1.Serializer;
            string name2 = dataSerializerBase.GetName();
            DataSerializerBase.DataSerializationDescriptor data2 = dataSerializerBase.GetData(name2);
            try
            {
                dataSerializerBase.SaveIndent();
                // Parameters are read only when the first entry name in the nested scope is
                // "Parameters"; each is keyed by NameHash, so a repeated hash keeps the last
                // parameter read.
                if (name2 == "Parameters")
                {
                    int count = dataSerializerBase.GetCount(name2);
                    for (int index = 0; index < count; ++index)
                    {
                        AnimatorStateMachineStatic.Parameter parameter = new AnimatorStateMachineStatic.Parameter(dataSerializerBase, true);
                        this.DefaultParameters[parameter.NameHash] = parameter;
                    }
                }
            }
            finally
            {
                data2.DownIndent();
            }
            string[] strArray = new string[4]
            {
        "Transition",
        "State",
        "StateMachine",
        "Layer"
            };
            // Of the four section names, only Layer leads to reading here; each Layer constructor
            // reads one layer, including its state machine, from data1's serializer.
            foreach (string name3 in strArray)
            {
                if (name3 == "Layer")
                {
                    int count = data1.Serializer.GetCount(name3);
                    for (int index = 0; index < count; ++index)
                        new AnimatorStateMachineStatic.Layer(this, data1.Serializer, true);
                }
            }
            // The Root entry's S32 value is the key the rebuilt root machine is stored under, and
            // FillLookup then registers the machine again under its own NameHash, together with
            // the whole tree below it.
            if (data1.Serializer.ContainsData("StateMachine"))
            {
                DataSerializerBase.DataSerializationDescriptor float64 = data1.Serializer.GetData("Root").Float64;
                string name3 = this.FindStateMachine(float64.S32).Name;
                this.StateMachines[float64.S32] = new AnimatorStateMachineStatic.StateMachine(this, null, data1.Serializer, true);
                this.FillLookup(this.StateMachines[float64.S32]);
            }
        }
        finally
        {
            data1.DownIndent();
        }
    }

    /// <summary>
    /// Registers one machine and, recursively, its children, then computes route chains for this
    /// machine's states. Chains read ParentStateMachine, which each constructor set while reading,
    /// so the tree must be fully built before this runs.
    /// </summary>
    private void FillLookup(AnimatorStateMachineStatic.StateMachine _sm)
    {
        this.StateMachines[_sm.NameHash] = _sm;
        foreach (AnimatorStateMachineStatic.State state1 in _sm.m_States)
        {
            this.States[state1.NameHash] = state1;
            // SourceState is set here rather than when the transition is read, and TargetState
            // comes from FindState with the stored target hash.
            foreach (AnimatorStateMachineStatic.Transition transition in state1.m_Transitions)
            {
                this.Transitions[transition.NameHash] = transition;
                transition.SourceState = state1;
                transition.TargetState = this.FindState(transition.TargetStateNameHash);
            }
        }
        // Children are registered after this machine's states and transitions and before this
        // machine's route chains are built.
        foreach (AnimatorStateMachineStatic.StateMachine stateMachine in _sm.m_StateMachines)
            this.FillLookup(stateMachine);
        // Example: a state whose parent is C, with C's parent B and B's parent the top machine (no
        // parent), gets the chain [C, B, top].
        foreach (AnimatorStateMachineStatic.State state1 in _sm.m_States)
        {
            AnimatorStateMachineStatic.StateMachineRoute key = new AnimatorStateMachineStatic.StateMachineRoute(state1, null);
            BBList<AnimatorStateMachineStatic.StateMachine> bbList = new BBList<AnimatorStateMachineStatic.StateMachine>();
            bbList.Add(state1.ParentStateMachine);
            this.StateMachineRoutes[key] = bbList;
            // The loop stops at the first null parent and runs at most 100 times, so a chain holds
            // at most 101 machines even if parents form a cycle.
            for (int index = 0; index < 100; ++index)
            {
                AnimatorStateMachineStatic.StateMachine parentStateMachine = bbList[bbList.Count - 1].ParentStateMachine;
                if (parentStateMachine != null)
                    bbList.Add(parentStateMachine);
                else
                    break;
            }
        }
        // Pair routes cover every ordered pair of distinct states in this machine; (a, b) and (b,
        // a) are separate keys, and a key already present is kept.
        foreach (AnimatorStateMachineStatic.State state1 in _sm.m_States)
        {
            foreach (AnimatorStateMachineStatic.State state2 in _sm.m_States)
            {
                if (!(state1 == state2))
                {
                    // A fresh key object is used for each lookup, so finding an entry depends on
                    // StateMachineRoute's equality.
                    AnimatorStateMachineStatic.StateMachineRoute key = new AnimatorStateMachineStatic.StateMachineRoute(state1, state2);
                    if (!this.StateMachineRoutes.ContainsKey(key))
                    {
                        BBList<AnimatorStateMachineStatic.StateMachine> bbList = new BBList<AnimatorStateMachineStatic.StateMachine>();
                        // Both chains come from the single-state entries stored by the loop above,
                        // which is why that loop has to finish first.
                        BBList<AnimatorStateMachineStatic.StateMachine> stateMachine1 = this.StateMachineRoutes[new AnimatorStateMachineStatic.StateMachineRoute(state1, null)];
                        BBList<AnimatorStateMachineStatic.StateMachine> stateMachine2 = this.StateMachineRoutes[new AnimatorStateMachineStatic.StateMachineRoute(state2, null)];
                        // The shorter chain is walked; on equal counts stateMachine2 is used.
                        // Example: chain1 [C, B, top] and chain2 [B, top] walks chain2.
                        BBList<AnimatorStateMachineStatic.StateMachine> bbList1 = stateMachine1.Count < stateMachine2.Count ? stateMachine1 : stateMachine2;
                        // Entries are kept while they also appear in stateMachine1, from the
                        // nearest parent outward, stopping at the first miss. Example: chain1 [C,
                        // B, top] with chain2 [B, top] gives [B, top]; with chain2 [D, B, top] the
                        // first entry D misses, so the result is empty.
                        for (int index = 0; index < bbList1.Count; ++index)
                        {
                            AnimatorStateMachineStatic.StateMachine stateMachine3 = bbList1[index];
                            if (stateMachine1.Contains(stateMachine3))
                                bbList.Add(stateMachine3);
                            else
                                break;
                        }
                        // Stored even when empty.
                        this.StateMachineRoutes[key] = bbList;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Set by the constructor and overwritten by Serialize.
    /// </summary>
    public string ControllerName { get; private set; }

    /// <summary>
    /// The getters hand out the live dictionaries, so callers can change their contents though not
    /// replace them.
    /// </summary>
    public BBDictionary<int, AnimatorStateMachineStatic.StateMachine> StateMachines
    {
        get
        {
            return this.m_StateMachines;
        }
        private set
        {
            this.m_StateMachines = value;
        }
    }

    public BBDictionary<int, AnimatorStateMachineStatic.State> States
    {
        get
        {
            return this.m_States;
        }
        private set
        {
            this.m_States = value;
        }
    }

    public BBDictionary<int, AnimatorStateMachineStatic.Transition> Transitions
    {
        get
        {
            return this.m_Transitions;
        }
        private set
        {
            this.m_Transitions = value;
        }
    }

    public BBDictionary<AnimatorStateMachineStatic.StateMachineRoute, BBList<AnimatorStateMachineStatic.StateMachine>> StateMachineRoutes
    {
        get
        {
            return this.m_StateMachineRoutes;
        }
        private set
        {
            this.m_StateMachineRoutes = value;
        }
    }

    public BBDictionary<int, AnimatorStateMachineStatic.Parameter> DefaultParameters
    {
        get
        {
            return this.m_DefaultParameters;
        }
        private set
        {
            this.m_DefaultParameters = value;
        }
    }

    /// <summary>
    /// Pairs a name with Unity's Animator.StringToHash of it; the parameterless constructor leaves
    /// Name null and NameHash 0.
    /// </summary>
    public class HashValue
    {
        private string m_Name;

        public HashValue()
        {
        }

        public HashValue(string _name)
        {
            this.Name = _name;
            this.NameHash = Animator.StringToHash(_name);
        }

        public string Name
        {
            get
            {
                return this.m_Name;
            }
            private set
            {
                this.m_Name = value;
            }
        }

        public int NameHash { get; private set; }

        /// <summary>
        /// The hash of the name.
        /// </summary>
        public static implicit operator int(AnimatorStateMachineStatic.HashValue _hashValue)
        {
            // Converting a null HashValue throws NullReferenceException, since the operator
            // dereferences its argument.
            return _hashValue.NameHash;
        }
    }

    /// <summary>
    /// Adds nothing to HashValue except a distinct type.
    /// </summary>
    public class StateHashValue : AnimatorStateMachineStatic.HashValue
    {
        public StateHashValue()
        {
        }

        public StateHashValue(string _name)
          : base(_name)
        {
        }
    }

    /// <summary>
    /// Adds nothing to HashValue except a distinct type.
    /// </summary>
    public class StateMachineHashValue : AnimatorStateMachineStatic.HashValue
    {
        public StateMachineHashValue()
        {
        }

        public StateMachineHashValue(string _name)
          : base(_name)
        {
        }
    }

    /// <summary>
    /// One animator parameter: name, hash, type and a default value held in the field matching its
    /// type.
    /// </summary>
    public class Parameter
    {
        internal Parameter(DataSerializerBase _s, bool _includeName)
        {
            this.Serialize(_s, _includeName);
        }

        public string Name { get; set; }

        public int NameHash { get; set; }

        public AnimatorStateMachineStatic.Parameter.EType Type { get; set; }

        public bool ValueBool { get; set; }

        public float ValueFloat { get; set; }

        public int ValueInteger { get; set; }

        /// <summary>
        /// Entries are handled in array order, and "t" comes before "default", so Type is known
        /// when choosing which value field the default goes into. Names other than n, nh, t and
        /// default are passed over.
        /// </summary>
        internal void Serialize(DataSerializerBase _s, bool _includeName)
        {
            string name1 = _s.GetName();
            DataSerializerBase.DataSerializationDescriptor data = _s.GetData(name1);
            try
            {
                _s.SaveIndent();
                string[] strArray = new string[7]
                {
          "Parameter",
          "n",
          "nh",
          "t",
          "default",
          "Transition",
          "atomic"
                };
                foreach (string name2 in strArray)
                {
                    if (name2 == "n")
                        this.Name = _s.Serialize(name2, this.Name);
                    else if (name2 == "nh")
                        this.NameHash = _s.Serialize(name2, this.NameHash);
                    else if (name2 == "t")
                        this.Type = (AnimatorStateMachineStatic.Parameter.EType)_s.Serialize(name2, (int)this.Type);
                    else if (name2 == "default")
                    {
                        // Only the field matching Type receives the default; the other two keep
                        // false or 0.
                        switch (this.Type)
                        {
                            case AnimatorStateMachineStatic.Parameter.EType.Bool:
                                this.ValueBool = _s.Serialize(name2, this.ValueBool);
                                continue;
                            case AnimatorStateMachineStatic.Parameter.EType.Float:
                                this.ValueFloat = _s.Serialize(name2, this.ValueFloat);
                                continue;
                            case AnimatorStateMachineStatic.Parameter.EType.Integer:
                                this.ValueInteger = _s.Serialize(name2, this.ValueInteger);
                                continue;
                            // A Type value outside the three enum members skips the default
                            // entirely.
                            default:
                                continue;
                        }
                    }
                }
            }
            finally
            {
                data.DownIndent();
            }
        }

        /// <summary>
        /// Stored through "t" as an int, so Bool is 0, Float 1 and Integer 2.
        /// </summary>
        public enum EType
        {
            Bool,
            Float,
            Integer,
        }
    }

    public class Transition
    {
        public Transition(
          AnimatorStateMachineStatic.State _sourceState,
          string _name,
          int _nameHash,
          bool _atomic,
          int _targetHash)
        {
        }

        /// <summary>
        /// SourceState is assigned afterwards by FillLookup.
        /// </summary>
        public Transition(
          AnimatorStateMachineStatic.State _sourceState,
          DataSerializerBase _s,
          bool _includeName)
        {
            this.Serialize(_s, _includeName);
        }

        public bool Atomic { get; private set; }

        public string Name { get; private set; }

        public int NameHash { get; private set; }

        public AnimatorStateMachineStatic.State SourceState { get; set; }

        public AnimatorStateMachineStatic.State TargetState { get; set; }

        public int TargetStateNameHash { get; private set; }

        internal void Serialize(DataSerializerBase _s, bool _includeName)
        {
            string name = _s.GetName();
            DataSerializerBase.DataSerializationDescriptor data = _s.GetData(name);
            try
            {
                _s.SaveIndent();
                string[] strArray = new string[3]
                {
          "Transition",
          "n",
          "nh"
                };
                // Name and hash are read from _s; atomic and target are then read from the nested
                // serializer of this transition's data.
                foreach (string kName in strArray)
                {
                    if (kName == "n")
                        this.Name = _s.Serialize(kName, this.Name);
                    else if (kName == "nh")
                        this.NameHash = _s.Serialize(kName, this.NameHash);
                }
                this.Atomic = data.Serializer.Serialize("atomic", this.Atomic);
                // Only the hash is kept; FillLookup turns it into TargetState.
                this.TargetStateNameHash = data.Serializer.Serialize("target", this.TargetStateNameHash);
            }
            finally
            {
                data.DownIndent();
            }
        }
    }

    public class State
    {
        private AnimatorStateMachineStatic m_StateMachine;
        internal BBList<AnimatorStateMachineStatic.Transition> m_Transitions;

        public State(
          AnimatorStateMachineStatic _stateMachine,
          string _name,
          int _nameHash,
          AnimatorStateMachineStatic.StateMachine _parent)
        {
        }

        /// <summary>
        /// Owner, parent and the transition list are set before Serialize, which adds to that list.
        /// </summary>
        internal State(
          AnimatorStateMachineStatic _stateMachine,
          AnimatorStateMachineStatic.StateMachine _parent,
          DataSerializerBase _s,
          bool _includeName)
        {
            this.m_StateMachine = _stateMachine;
            this.ParentStateMachine = _parent;
            this.m_Transitions = new BBList<AnimatorStateMachineStatic.Transition>();
            this.Serialize(_s, _includeName);
        }

        public string Name { get; private set; }

        public int NameHash { get; private set; }

        public AnimatorStateMachineStatic.StateMachine ParentStateMachine { get; private set; }

        internal void Serialize(DataSerializerBase _s, bool _includeName)
        {
            string kState = "State";
            string name1 = _s.GetName();
            // SerializeCheckSM is called with "State" before the state's data is fetched.
            _s.SerializeCheckSM(kState);
            DataSerializerBase.DataSerializationDescriptor data = _s.GetData(name1);
            try
            {
                _s.SaveIndent();
                string[] strArray = new string[2] { "n", "nh" };
                foreach (string name2 in strArray)
                {
                    if (name2 == "n")
                        this.Name = _s.Serialize(name2, this.Name);
                    else if (name2 == "nh")
                        this.NameHash = _s.Serialize(name2, this.NameHash);
                }
                // The transition count is taken under the state's own entry name, and each
                // transition reads from the same serializer.
                int count = _s.GetCount(name1);
                for (int index = 0; index < count; ++index)
                    this.m_Transitions.Add(new AnimatorStateMachineStatic.Transition(this, _s, true));
            }
            finally
            {
                data.DownIndent();
            }
        }
    }

    public class StateMachine
    {
        private readonly AnimatorStateMachineStatic m_StateMachine;
        internal BBList<AnimatorStateMachineStatic.StateMachine> m_StateMachines;
        internal BBList<AnimatorStateMachineStatic.State> m_States;

        public StateMachine(
          AnimatorStateMachineStatic _stateMachine,
          string _name,
          int _nameHash,
          AnimatorStateMachineStatic.StateMachine _parent,
          int _defaultStateHash)
        {
        }

        /// <summary>
        /// Both child lists are created before Serialize fills them.
        /// </summary>
        internal StateMachine(
          AnimatorStateMachineStatic _stateMachine,
          AnimatorStateMachineStatic.StateMachine _parent,
          DataSerializerBase _s,
          bool _includeName)
        {
            this.m_StateMachine = _stateMachine;
            this.ParentStateMachine = _parent;
            this.m_StateMachines = new BBList<AnimatorStateMachineStatic.StateMachine>();
            this.m_States = new BBList<AnimatorStateMachineStatic.State>();
            this.Serialize(_s, _includeName);
        }

        public int DefaultStateHash { get; set; }

        internal void Serialize(DataSerializerBase _s, bool _includeName)
        {
            string name1 = _s.GetName();
            // SerializeCheckSM is given the current entry name before that entry's data is
            // fetched.
            _s.SerializeCheckSM(name1);
            DataSerializerBase.DataSerializationDescriptor data = _s.GetData(name1);
            try
            {
                _s.SaveIndent();
                string[] strArray = new string[3] { "n", "nh", "defaultHash" };
                foreach (string _name in strArray)
                {
                    if (_name == "n")
                        this.Name = _s.Serialize(_name, this.Name);
                    else if (_name == "nh")
                        this.NameHash = _s.Serialize(_name, this.NameHash);
                    else if (_name == "defaultHash")
                        this.DefaultStateHash = _s.Serialize(_name, this.DefaultStateHash);
                }
                // Parameters found under this machine go into the owner's shared dictionary, so
                // one with the same hash as a controller-level parameter replaces it.
                DataSerializerBase descriptor = data.Serializer.GetDescriptor("Parameters");
                int count = descriptor.GetCount("Parameters");
                for (int index = 0; index < count; ++index)
                {
                    AnimatorStateMachineStatic.Parameter parameter = new AnimatorStateMachineStatic.Parameter(descriptor, true);
                    this.m_StateMachine.DefaultParameters[parameter.NameHash] = parameter;
                }
                // Child machines are read before states; each gets this machine as parent,
                // building the ParentStateMachine links FillLookup follows.
                for (int index = 0, smCount = data.Serializer.GetCount("StateMachine"); index < smCount; ++index)
                    this.m_StateMachines.Add(new AnimatorStateMachineStatic.StateMachine(this.m_StateMachine, this, data.Serializer, true));
                // States also get this machine as parent, which is where their route chains start.
                for (int index = 0, stCount = data.Serializer.GetCount("State"); index < stCount; ++index)
                    this.m_States.Add(new AnimatorStateMachineStatic.State(this.m_StateMachine, this, data.Serializer, true));
            }
            finally
            {
                data.DownIndent();
            }
        }

        public string Name { get; private set; }

        public int NameHash { get; private set; }

        public AnimatorStateMachineStatic.StateMachine ParentStateMachine { get; private set; }
    }

    /// <summary>
    /// One layer, owning the top state machine read from its data.
    /// </summary>
    public class Layer
    {
        private readonly AnimatorStateMachineStatic m_owner;

        internal Layer(
          AnimatorStateMachineStatic _owner,
          DataSerializerBase _s,
          bool _includeName)
        {
            this.m_owner = _owner;
            this.Serialize(_s, _includeName);
        }

        internal void Serialize(DataSerializerBase _s, bool _includeName)
        {
            string kLayer = "Layer";
            // SerializeCheckSM is called only while the owner has no state machines registered
            // yet.
            if (this.m_owner.m_StateMachines.Count == 0)
                _s.SerializeCheckSM(kLayer);
            DataSerializerBase.DataSerializationDescriptor data = _s.GetData(kLayer);
            try
            {
                _s.SaveIndent();
                if (kLayer == "Layer")
                {
                    // The machine is built with no parent and kept only in this layer's
                    // StateMachine property; nothing here adds it to the owner's lookups.
                    this.StateMachine = new AnimatorStateMachineStatic.StateMachine(this.m_owner, null, data.Serializer, true);
                }
            }
            finally
            {
                data.DownIndent();
            }
        }

        public AnimatorStateMachineStatic.StateMachine StateMachine { get; set; }
    }

    public partial class StateMachineRoute : IEquatable<AnimatorStateMachineStatic.StateMachineRoute>
    {
        public StateMachineRoute()
        {
        }

        /// <summary>
        /// An End of null marks the key for a state's chain to the top; two states mark a
        /// shared-chain key.
        /// </summary>
        public StateMachineRoute(AnimatorStateMachineStatic.State _start, AnimatorStateMachineStatic.State _end)
        {
            this.Start = _start;
            this.End = _end;
        }

        /// <summary>
        /// Start and End have public setters, and changing them on a key already in
        /// StateMachineRoutes may stop that entry from being found.
        /// </summary>
        public AnimatorStateMachineStatic.State Start { get; set; }

        public AnimatorStateMachineStatic.State End { get; set; }
    }
}
