/*
 * Node kinds of a behavior tree: actions, selectors and sequences, conditionals, branches, and
 * nodes like Counter, Inverter, Timer and Wait, plus a Start node; Invalid is 0.
 */
namespace Assets.Scripts.Mission.AI.BehaviorLibrary.Components
{
    public enum EBehaviorType
    {
        Invalid = 0,
        BehaviorAction,
        BehaviorActionParameterized,
        ParallelSelector,
        ParallelSequence,
        RandomSelector,
        Selector,
        Sequence,
        Conditional,
        ConditionalParameterized,
        Branch,
        Counter,
        Inverter,
        Timer,
        Enforcer,
        Wait,
        Start
    }
}
